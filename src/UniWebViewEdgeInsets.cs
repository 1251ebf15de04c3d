/*
 * Holds four integer insets for a web view (top, left, bottom, right) and compares them by value,
 * both through Equals and through the == and != operators.
 */
using System;

[Serializable]
public class UniWebViewEdgeInsets
{
	public int top;
	public int left;
	public int bottom;
	public int right;

	public UniWebViewEdgeInsets(int aTop, int aLeft, int aBottom, int aRight)
	{
		top = aTop;
		left = aLeft;
		bottom = aBottom;
		right = aRight;
	}
	
	public override int GetHashCode()
	{
		// Hashes the sum of the sides, so (1,2,3,4) and (4,3,2,1) share a hash while still being
		// unequal, which the hash contract allows.
		return (top + left + bottom + right).GetHashCode();
	}
	
	public override bool Equals(object obj)
	{
		// Exact type comparison means an instance of a subclass never equals an instance of this
		// class.
		if(obj == null || GetType() != obj.GetType())
		{
			return false;
		}
		
		UniWebViewEdgeInsets aInset = (UniWebViewEdgeInsets)obj;
		return (top == aInset.top && left == aInset.left && bottom == aInset.bottom && right == aInset.right);
	}

	public static bool operator == (UniWebViewEdgeInsets inset1, UniWebViewEdgeInsets inset2)
	{
		return inset1.Equals(inset2);
	}

	public static bool operator != (UniWebViewEdgeInsets inset1, UniWebViewEdgeInsets inset2)
	{
		return !inset1.Equals(inset2);
	}
}

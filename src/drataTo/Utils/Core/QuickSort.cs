// The framework's in-place quicksort of a list by a non-generic comparer.
using System.Collections;

namespace drataTo.Utils.Core
{
	public class QuickSort
	{
		private readonly IComparer comparer;

		public QuickSort(IComparer comparer)
		{
			this.comparer = comparer;
		}

		public void Sort(IList list)
		{
			Sort(list, 0, list.Count - 1);
		}

		private void Sort(IList list, int lo, int hi)
		{
			while (lo < hi)
			{
				object pivot = list[lo + (hi - lo) / 2];
				int i = lo, j = hi;
				while (i <= j)
				{
					while (comparer.Compare(list[i], pivot) < 0) i++;
					while (comparer.Compare(list[j], pivot) > 0) j--;
					if (i <= j)
					{
						object t = list[i];
						list[i] = list[j];
						list[j] = t;
						i++;
						j--;
					}
				}
				// Recurse into the smaller part and loop on the larger one.
				if (j - lo < hi - i)
				{
					Sort(list, lo, j);
					lo = i;
				}
				else
				{
					Sort(list, i, hi);
					hi = j;
				}
			}
		}
	}
}

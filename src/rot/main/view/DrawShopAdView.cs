/*
 * Base class for draw shop banners that cycle through preview ids with next and previous buttons.
 * Awake wires the buttons, loads the banner texture and adds the preview effect. Each enable asks
 * the subclass for ids and starts at a random index, and each disable calls Clear. Next and
 * Previous wrap the index and call the subclass hook, then Refresh passes the current id to the
 * abstract Show.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using rot.main.shopsignals;
using drataTo.Utils.Core;

namespace rot.main.view
{
	public abstract class DrawShopAdView : MonoBehaviour
	{

		public UITexture bannerTexture;
	
		public GameObject bannerFxContainer;

		public GameObject fxContainer;
	
		public UISprite sp_Star;
	
		public UILabel lb_Name;
	
		public GameObject btnNext, btnPrevious;

		protected int currentIdIndex;
	
		/// <summary>
		/// Starts empty and is replaced from GetPreviewIDs on every enable.
		/// </summary>
		protected int[] previewIDs = new int[0];
	
		GameObject bannerFx;
	
		protected virtual void Awake ()
		{
			UIEventListener.Get(btnNext).onClick += Next;
			UIEventListener.Get(btnPrevious).onClick += Previous;
			RotTextureTools.OnGetTextureSuccess onGetStarBgSucess= (texture) =>
			{
				bannerTexture.mainTexture= texture;
			};
			Service.Get<RotTextureTools>().GetTexture(GetBannerPath(),onGetStarBgSucess,null);
			NGUITools.AddChild(fxContainer,Resources.Load(GetPreviewFxPath()) as GameObject);
			// Puts the new effect on the container's layer so it renders with the rest of the
			// container.
			NGUITools.SetChildLayer(fxContainer.transform,fxContainer.layer);
		}
	
		void OnEnable ()
		{			
			SetPreviewIDs(GetPreviewIDs());	
		}	
	
		void OnDisable ()
		{
			Clear();
		}

		void Next (GameObject o){
			currentIdIndex++;
			if (currentIdIndex >= previewIDs.Length) {
				currentIdIndex = 0;
			}
		
			OnNext ();
			Refresh ();
		}

		void Previous (GameObject o)
		{
			currentIdIndex--;
			if (currentIdIndex < 0) {
				currentIdIndex = (previewIDs.Length - 1);
			}

			OnPrevious ();
			Refresh ();
		}	
	
		protected void SetPreviewIDs (int[] ids)
		{
			previewIDs = ids;
			// Random.Range with ints excludes the upper bound, so the start index falls in 0 to
			// Length - 1.
			currentIdIndex = Random.Range (0, previewIDs.Length);
			Refresh ();
		}
	
		protected virtual void Refresh ()
		{
			Show (previewIDs [currentIdIndex]);
		}
	
		protected abstract void Show (int id);
	
		protected virtual void Clear ()
		{
		}
	
		protected abstract int[] GetPreviewIDs ();
		protected abstract string GetBannerPath ();
		protected abstract string GetBannerFxPath();

		protected abstract string GetPreviewFxPath();

		/// <summary>
		/// Wraps any step into 0 to length - 1: curIndex 4, length 5, step 1 gives 5, then 0;
		/// curIndex 0, step -1 gives -1, then 4.
		/// </summary>
		protected int GetNextIndex(int curIndex, int length, int step = 1)
		{
			int newIndex = curIndex;
			newIndex += step;
			for (;newIndex >= length;	newIndex -=	length);
			for (;newIndex < 0;	newIndex = length + newIndex);
			return newIndex;
		}

		protected virtual void OnNext () {}
		protected virtual void OnPrevious () {}
	}
}

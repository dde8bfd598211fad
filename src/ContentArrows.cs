/*
 * Shows or hides left and right scroll arrows for a horizontal list and moves the list by fixed
 * steps when they are pressed. Start sets the scroll limits for the active game and platform, the
 * arrow handlers change a target normalized position, and Update applies that target on the next
 * frame. Otherwise the target follows the position the user drags to.
 */
using UnityEngine;
using UnityEngine.UI;

public class ContentArrows : MonoBehaviour {
	
	public bool IsItemView;
	public bool IsSungaShopView;
	
	public GameObject LeftArrowObj;
	public GameObject RightArrowObj;
	public RectTransform ItemViewRectTrans;
	public ScrollRect ItemViewScrollRect;
	
	public float DestItemViewScrollRect;
	public bool ArrowsInUse;
	
	public float MinAmount;
	public float MaxAmount;
	
	public MenuMainLoop MenuMainLoop;
	
	void Start()
	{
		DestItemViewScrollRect = ItemViewScrollRect.horizontalNormalizedPosition;
		ArrowsInUse = false;
		
		// MinAmount and MaxAmount are limits on the content's anchored x, which falls as the list
		// scrolls right; if no game flag is set, MaxAmount keeps its serialized value.
		MinAmount = -50;
		if ( IsItemView )
		{
			if ( MenuMainLoop.AssassinGame )
			{
				MaxAmount = -9930;
			}
			if ( MenuMainLoop.IceAgeGame )
			{
				MaxAmount = -4745;
			}
			if ( MenuMainLoop.Safari2Game )
			{
				MaxAmount = -5610;
			}
			if ( MenuMainLoop.Dino2Game )
			{
				MaxAmount = -6040;
			}
			if ( MenuMainLoop.TrophyHuntGame )
			{
				MaxAmount = -4455;
			}
			if ( MenuMainLoop.DinoSafariGame )
			{
				MaxAmount = -5755;
			}
			if ( MenuMainLoop.Safari4x4Game )
			{
				MaxAmount = -5175;
			}
			
			// For example, Assassin on iPad gives -9930 + 427 = -9503.
			if ( MenuMainLoop.IpadVersion || MenuMainLoop.IphoneVersion || MenuMainLoop.UniversalVersion || MenuMainLoop.MacVersion )
			{
					MaxAmount += 427;
			}
			
			// These values replace MaxAmount outright, so in all-unlocked builds the platform
			// offset above is discarded.
			if ( MenuMainLoop.AllUnlockedVersion )
			{
				if ( MenuMainLoop.AssassinGame )
				{
					MaxAmount = -8935;
				}
				if ( MenuMainLoop.IceAgeGame )
				{
					MaxAmount = -3785;
				}
				if ( MenuMainLoop.Safari2Game )
				{
					MaxAmount = -4665;
				}
				if ( MenuMainLoop.Dino2Game )
				{
					MaxAmount = -5080;
				}
				if ( MenuMainLoop.TrophyHuntGame )
				{
					MaxAmount = -3500;
				}
				if ( MenuMainLoop.DinoSafariGame )
				{
					MaxAmount = -4793;
				}
				if ( MenuMainLoop.Safari4x4Game )
				{
					MaxAmount = -4217;
				}
			}
		}
		if ( IsSungaShopView )
		{
			if ( MenuMainLoop.IpadVersion || MenuMainLoop.IphoneVersion || MenuMainLoop.UniversalVersion || MenuMainLoop.MacVersion )
			{
				MaxAmount = -570;
			}
			else
			{
				MaxAmount = -132;
			}
		}
	}
	
	void Update()
	{
		// A tap's step is applied to the list; otherwise the target follows the list as dragged.
		if ( ArrowsInUse )
		{
			ItemViewScrollRect.horizontalNormalizedPosition = DestItemViewScrollRect;
			ArrowsInUse = false;
		}
		else
		{
			DestItemViewScrollRect = ItemViewScrollRect.horizontalNormalizedPosition;
		}
		
		// The left arrow is hidden while x is above -50, near the start of the list; the right
		// arrow is hidden once x passes below MaxAmount.
		if ( ItemViewRectTrans.anchoredPosition3D.x > MinAmount )
		{
			LeftArrowObj.SetActive(false);
		}
		else
		{
			LeftArrowObj.SetActive(true);
		}
		
		if ( ItemViewRectTrans.anchoredPosition3D.x < MaxAmount )
		{
			RightArrowObj.SetActive(false);
		}
		else
		{
			RightArrowObj.SetActive(true);
		}
	}
	
	public void UpgradeItemViewMoveLeft()
	{
		// Steps of 0.0125; the guard keeps the target above zero, e.g. 0.02 becomes 0.0075 and
		// then stops. Several taps within one frame add up before Update applies them.
		if ( DestItemViewScrollRect > 0.0125f )
		{
			DestItemViewScrollRect -= 0.0125f;
			ArrowsInUse = true;
		}
	}
	
	public void UpgradeItemViewMoveRight()
	{
		// Allowed while below 1.0, so one step from 0.995 can take the target to 1.0075.
		if ( DestItemViewScrollRect < 1.0f )
		{
			DestItemViewScrollRect += 0.0125f;
			ArrowsInUse = true;
		}
	}
}

/*
 * Drives a hero's visible model and its legacy Animation clips. The constructor spawns an empty
 * pooled root, then OnModelLoaded spawns the model under it, reads its speed settings and starts
 * Idle. The play methods set currentAnim and cross-fade or queue clips; the Is* queries combine
 * that name with whether anything is playing. Attack ids map to clip names and to whether a clip
 * keeps a fixed speed or follows the hero's attack speed. The Moving clip's speed comes from a
 * clamped ratio applied once, then from movingSpeed times a per-model boost.
 */
using Artemis;
using Artemis.Interface;
using Artemis.System;
using Artemis.Utils;
using rot.config;
using rot.main.components;
using rot.main.telvodexager;
using rot.main.logic;
using rot.tools;
using rot.utils;
using System.Collections.Generic;
using UnityEngine;

namespace rot.main.components
{
	public class CharacterView : ObjectView
	{
		/// <summary>
		/// Bounds for every Moving clip speed this class sets, keeping playback between 0.5x and
		/// 2x.
		/// </summary>
		private static float MIN_MOVING_SPEED = 0.5f;
		private static float MAX_MOVING_SPEED = 2f;

		private Animation anim;
		private string currentAnim;
		private int currentAttackId;
		private float attackSpeed;
		private float movingSpeed;        // Speed a character moves
		/// <summary>
		/// Both values must be non-zero, and the model must be loaded, before InitMovingAnimSpeed
		/// applies their ratio.
		/// </summary>
		private float baseMovingAnimSpeed;
		private float startMovingAnimSpeed;
		private bool isInitMovingAnimSpeed = false;

		private List<GameObject> heroAura = new List<GameObject>();
		private TransformComponent transComp;
		private HeroData heroData;
		private bool hasInitModel;

		public bool isCharacterLoaded = false;
		/// <summary>
		/// Ratio of the model's configured moving speed to its base moving speed. It stays 1 when
		/// the model does not configure one.
		/// </summary>
		public float hiddenBoostMovingAnimSpeed = 1f;

		// Map to configuration (on XmlData)
		public static Dictionary<int, string> attackIDtoAnimName = new Dictionary<int, string>{
		  {0, "CastSkill"},
		  {8, "CastSkill2"},
		  {9, "CastSkill3"},
		  {10, "CastSkill4"},
		  {11, "CastSkill5"},
		  {12, "CastSkill6"},
		  {13, "CastSkill7"},
		  {14, "CastSkill8"},
		  {15, "CastSkill9"},

		  {1, "NormalAttack1"},
		  {2, "NormalAttack2"},
		  {3, "SuperAttack"}
		};

		/// 
		/// Determine whether a attack id is normal attack or a skill (active or passive)
		/// A skill is active if it marks "true"
		/// 
		public static Dictionary<int, bool> isActiveSkill = new Dictionary<int, bool> {
		  {0, true},
		  {8, true},
		  {9, true},
		  {10, true },
		  {11, true },
		  {12, true },
		  {13, true },
		  {14, true },
		  {15, true },

		  {1, false},
		  {2, false},
		  {3, false}
		};

		/// <summary>
		/// Initialize character
		/// </summary>
		/// <param name="heroData">Hero's properties</param>
		/// <param name="prefab">Character prefab</param>
		/// <param name="pos">Initial position</param>
		/// <param name="forwardDir">Initial forward</param>
		/// <param name="trans"></param>
		public CharacterView(HeroData heroData, GameObject prefab, Vector3 pos, Vector3 forwardDir, TransformComponent trans)
		{
			// trans may be null, in which case OnModelLoaded skips the collider radius update.
			this.transComp = trans;
			this.heroData = heroData;
			this.attackSpeed = Tools.GetAttackSpeedAni((int)heroData.HeroAdvanceStats.atkspd);
			// Runs before any model exists. With currentAttackId at its default 0, an active
			// skill, the anim branch in SetAttackSpeed is skipped, so the not-yet-assigned anim is
			// never touched.
			SetAttackSpeed(this.attackSpeed);
			this.movingSpeed = 1f;
			gameObject = ObjectPool.SpawnEffect("EmptyObj", pos);
			gameObject.name = heroData.HeroAdvanceStats.name;
			gameObject.transform.forward = forwardDir;
			// Loads the model synchronously, so the view is fully set up when the constructor
			// returns.
			OnModelLoaded(prefab, null);
		}

		/// <summary>
		/// Call when character object loaded done
		/// </summary>
		/// <param name="characterObject">Character object</param>
		/// <param name="cookie"></param>
		public void OnModelLoaded(object characterObject, object cookie)
		{
			hasInitModel = true;

			GameObject characterObj = ObjectPool.Spawn(heroData.HeroModelData.assetName, gameObject.transform);

			characterObj.transform.localPosition = Vector3.zero;
			characterObj.transform.forward = gameObject.transform.forward;
			AttackComboEffectData atcData = characterObj.GetComponent<AttackComboEffectData>();
			Vector3 oldScale = characterObj.transform.localScale * gameObject.transform.localScale.x;

			anim = characterObj.GetComponent<Animation>();
			// Example: movingSpeed 6 and baseMovingSpeed 4 give a boost of 1.5. A zero or negative
			// value in either keeps the default of 1.
			if (atcData.isConfigBaseMovingSpd && atcData.movingSpeed > 0 && atcData.baseMovingSpeed > 0)
			{
				hiddenBoostMovingAnimSpeed = atcData.movingSpeed / atcData.baseMovingSpeed;
			}

			if (transComp != null)
			{
				transComp.UpdateCharaterColliderRadius(characterObj);
			}
			// currentAnim is still null on first load, so SetIdleAnim takes its PlayQueued branch.
			SetIdleAnim();
			atcData.InitializeEffectOnJoint();
			isCharacterLoaded = true;
			// Must come after isCharacterLoaded is set, or the guard in InitMovingAnimSpeed would
			// skip the ratio.
			InitMovingAnimSpeed();
		}

		public void SetBaseMovingAnimSpeedValue(float baseSpeed)
		{
			baseMovingAnimSpeed = baseSpeed;
			InitMovingAnimSpeed();
		}

		public void SetStartMovingAnimSpeedValue(float startSpeed)
		{
			startMovingAnimSpeed = startSpeed;
			InitMovingAnimSpeed();
		}

		public void InitMovingAnimSpeed()
		{
			// Applies only once; after the flag is set, the two setters just store their values.
			// Example: start 3 and base 2 give 1.5, and start 5 and base 1 clamp to 2.
			if (!isInitMovingAnimSpeed && isCharacterLoaded && startMovingAnimSpeed != 0 && baseMovingAnimSpeed != 0)
			{
				this.movingSpeed = Mathf.Clamp(startMovingAnimSpeed / baseMovingAnimSpeed, MIN_MOVING_SPEED, MAX_MOVING_SPEED);
				// movingSpeed is kept as well, so SetMovingAnim later multiplies it by
				// hiddenBoostMovingAnimSpeed.
				this.anim["Moving"].speed = this.movingSpeed;
				isInitMovingAnimSpeed = true;
			}
		}

		public void AttachCharacterAura(string auraEffectPath)
		{
			if (!string.IsNullOrEmpty(auraEffectPath))
			{
				GameObject characterAura = ObjectPool.SpawnEffect(auraEffectPath);
				characterAura.transform.parent = this.gameObject.transform;
				// Parented to the root so the aura follows the character, and raised 0.02 units
				// above it.
				characterAura.transform.localPosition = new Vector3(0f, 0.02f, 0f);
				heroAura.Add(characterAura);
			}
		}

		public void DetachCharacterAura()
		{
			for (int i = 0; i < heroAura.Count; i++)
			{
				// The aura list is cleared afterwards, so each object is recycled only once.
				ObjectPool.Recycle(heroAura[i]);
			}
			heroAura.Clear();
		}

		public void SetIdleAnim()
		{
			// Leaving Moving or Stun cross-fades to Idle at once over 0.3 s. From any other state
			// Idle is queued, so it waits until the running clips finish instead of cutting off
			// attacks or hits.
			if (currentAnim == "Moving" || currentAnim == "Stun")
			{
				currentAnim = "Idle";
				anim.CrossFade(currentAnim, 0.3f);
			}
			else
			{
				currentAnim = "Idle";
				anim.PlayQueued(currentAnim);
			}
		}

		public void ForceIdleAnim()
		{
			currentAnim = "Idle";
			anim.CrossFade(currentAnim, 0.1f);
		}

		public void SetMovingAnim()
		{
			currentAnim = "Moving";
			// Example: movingSpeed 1.2 with a boost of 1.5 gives 1.8; with a boost of 2 it gives
			// 2.4, which is clamped to 2.
			anim[currentAnim].speed = Mathf.Clamp(movingSpeed * hiddenBoostMovingAnimSpeed, MIN_MOVING_SPEED, MAX_MOVING_SPEED);
			anim.CrossFade(currentAnim, 0.1f);
		}

		public void SetDieAnim()
		{
			currentAnim = "Dead";
			anim.Play(currentAnim);
		}

		public void SetStunAnim()
		{
			currentAnim = "Stun";
			anim.CrossFade(currentAnim, 0.1f);
		}

		public void SetHitAnim(float duration)
		{
			// Stretches the clip to fit the requested duration: a 0.6 s clip with duration 0.3
			// plays at speed 2.
			anim["BeingHit"].speed = anim["BeingHit"].length / duration;
			anim.Play("BeingHit");
			// Idle fades in after the hit clip completes. currentAnim is left unchanged, so the
			// name-based queries keep reporting the previous state.
			anim.CrossFadeQueued("Idle", 0.05f, QueueMode.CompleteOthers);
		}

		public void SetFreezeAnim()
		{
			// Stops all clips but leaves currentAnim as it was.
			anim.Stop();
		}

		public void SetVictoryAnim()
		{
			currentAnim = "Victory";
			anim.CrossFade(currentAnim);
			anim.CrossFadeQueued("Idle", 0.05f, QueueMode.CompleteOthers);
		}

		public void SetAttack(int attackId)
		{
			currentAttackId = attackId;
			// An id outside the map (0 to 3, 8 to 15) throws KeyNotFoundException.
			currentAnim = attackIDtoAnimName[attackId];

			// If attack is not a active skill => set to attack speed of user
			anim[currentAnim].speed = isActiveSkill[attackId] ? 1f : this.attackSpeed;

			if (anim.IsPlaying(currentAnim))
			{
				// Restart the animation when it is already playing.
				anim.Rewind(currentAnim);
				anim.Play(currentAnim);
			}
			else
			{
				// Only attack id 1 blends in over 0.1 s; every other attack switches in with a
				// zero fade.
				anim.CrossFade(currentAnim, attackId == 1 ? 0.1f : 0);
			}
		}

		public void SetAttackSpeed(float speed)
		{
			this.attackSpeed = speed;
			// Retimes the running clip only when the current attack follows attack speed and is
			// still the current animation. Otherwise the value waits for the next SetAttack.
			if (!isActiveSkill[currentAttackId] && currentAnim == attackIDtoAnimName[currentAttackId])
			{
				anim[currentAnim].speed = this.attackSpeed;
			}
		}

		public void SetMovingSpeed(float speed)
		{
			this.movingSpeed = speed;
			// Re-applies the speed only while Moving plays; otherwise the new value takes effect
			// on the next SetMovingAnim.
			if (currentAnim == "Moving" && anim.isPlaying)
			{
				SetMovingAnim();
			}
		}

		public string GetCurrentAnimation()
		{
			return currentAnim;
		}

		public bool IsPlayVictoryAnim()
		{
			return (currentAnim == "Victory") && anim.isPlaying;
		}

		public bool IsPlayAttackAnim()
		{
			return (currentAnim == "NormalAttack1" || currentAnim == "NormalAttack2" || currentAnim == "SuperAttack") && anim.isPlaying;
		}

		public bool IsPlayCastSkillAnim()
		{
			return (currentAnim == "CastSkill" || currentAnim == "CastSkill2" || currentAnim == "CastSkill3") && anim.isPlaying;
		}

		public bool IsPlaying()
		{
			return anim.isPlaying;
		}

		public override void DestroyGameObject()
		{
			// The model goes back to the pool before the auras are detached and the base class
			// handles the root.
			if (anim&&anim.gameObject)
				ObjectPool.Recycle(anim.gameObject);
			DetachCharacterAura();

			base.DestroyGameObject();
		}

		public GameObject GetCharacterObject()
		{
			return anim == null ? null : anim.gameObject;
		}

		public bool HasInitModel()
		{
			return hasInitModel;
		}
	}
}

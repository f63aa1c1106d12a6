using System;

using Microsoft.Xna.Framework;

namespace Ricochet
{
	/// <summary>
	/// Base for screens run by a ScreenManager. TransitionPosition runs from 0 (fully shown) to 1
	/// (fully off), and the state changes as it moves between them.
	/// </summary>
	public abstract class Screen
	{

		TimeSpan transitionOnTime = TimeSpan.Zero;
		TimeSpan transitionOffTime = TimeSpan.Zero;
		/// <summary>
		/// Starts at 1, so a newly added screen begins fully off and fades in on its first updates.
		/// </summary>
		float transitionPosition = 1;
		ScreenState screenState = ScreenState.TransitionOn;
		bool isPopup = false;
        bool isExiting = false;
        bool otherScreenHasFocus;
		ScreenManager screenManager;
		PlayerIndex? controllingPlayer;

		public bool IsPopup
		{
			get { return isPopup; }
			protected set { isPopup = value; }
		}

		public TimeSpan TransitionOnTime
		{
			get { return transitionOnTime; }
			protected set { transitionOnTime = value; }
		}


		/// <summary>
		/// Gets the amount of time it takes for this screen to transition off
		/// when it is exiting.
		/// </summary>
		public TimeSpan TransitionOffTime
		{
			get { return transitionOffTime; }
			protected set { transitionOffTime = value; }
		}

		/// <summary>
		/// Gets the current position of the screen transition, ranging
		/// from zero (fully active, no transition) to one (transitioned
		/// fully off to nothing).
		/// </summary>
		public float TransitionPosition
		{
			get { return transitionPosition; }
			protected set { transitionPosition = value; }
		}
        public byte TransitionAlpha
        {
            // Maps a position of 0..1 to an alpha of 255..0. For example, a position of 0.25 gives
            // 255 - 63.75 = 191.25, which truncates to 191.
            get { return (byte)(255 - TransitionPosition * 255); }
        }

		/// <summary>
		/// Gets the current screen transition state.
		/// </summary>
		public ScreenState ScreenState
		{
			get { return screenState; }
			protected set { screenState = value; }
		}


		/// <summary>
		/// There are two possible reasons why a screen might be transitioning
		/// off. It could be temporarily going away to make room for another
		/// screen that is on top of it, or it could be going away for good.
		/// This property indicates whether the screen is exiting for real:
		/// if set, the screen will automatically remove itself as soon as the
		/// transition finishes.
		/// </summary>
		public bool IsExiting
		{
			get { return isExiting; }
			protected internal set { isExiting = value; }
		}


		/// <summary>
		/// Checks whether this screen is active and can respond to user input.
		/// </summary>
		public bool IsActive
		{
			get
			{
				// A screen that is still transitioning on already counts as active, so it takes
				// input while fading in.
				return !otherScreenHasFocus &&
					(screenState == ScreenState.TransitionOn ||
					 screenState == ScreenState.Active);
			}
		}


		/// <summary>
		/// Gets the manager that this screen belongs to.
		/// </summary>
		public ScreenManager ScreenManager
		{
			get { return screenManager; }
			internal set { screenManager = value; }
		}


		/// <summary>
		/// Gets the index of the player who is currently controlling this screen,
		/// or null if it is accepting input from any player. This is used to lock
		/// the game to a specific player profile. The main menu responds to input
		/// from any connected gamepad, but whichever player makes a selection from
		/// this menu is given control over all subsequent screens, so other gamepads
		/// are inactive until the controlling player returns to the main menu.
		/// </summary>
		public PlayerIndex? ControllingPlayer
		{
			get { return controllingPlayer; }
			internal set { controllingPlayer = value; }
		}


		/// <summary>
		/// Load graphics content for the screen.
		/// </summary>
		public virtual void LoadContent(){}


		/// <summary>
		/// Unload content for the screen.
		/// </summary>
		public virtual void UnloadContent(){}

		/// <summary>
		/// Exiting takes priority over being covered. A covered screen ends Hidden and stays in the
		/// manager, while an exiting one is removed.
		/// </summary>
		public virtual void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
		{
			this.otherScreenHasFocus = otherScreenHasFocus;

			if (isExiting)
			{
				// If the screen is going away to die, it should transition off.
				screenState = ScreenState.TransitionOff;

				// Removal waits until the position reaches 1, because UpdateTransition returns
				// false only at the end.
				if (!UpdateTransition(gameTime, transitionOffTime, 1))
				{
					// When the transition finishes, remove the screen.
					ScreenManager.RemoveScreen(this);
				}
			}
			else if (coveredByOtherScreen)
			{
				// If the screen is covered by another, it should transition off.
				if (UpdateTransition(gameTime, transitionOffTime, 1))
				{
					// Still busy transitioning.
					screenState = ScreenState.TransitionOff;
				}
				else
				{
					// Transition finished!
					screenState = ScreenState.Hidden;
				}
			}
			else
			{
				// Otherwise the screen should transition on and become active.
				if (UpdateTransition(gameTime, transitionOnTime, -1))
				{
					// Still busy transitioning.
					screenState = ScreenState.TransitionOn;
				}
				else
				{
					// Transition finished!
					screenState = ScreenState.Active;
				}
			}
		}


		/// <summary>
		/// Moves by elapsed time over total time, returning true while moving and false once the
		/// end is reached. For example, a 16.7 ms frame in a 500 ms transition moves 0.033. A zero
		/// time finishes in one call.
		/// </summary>
		bool UpdateTransition(GameTime gameTime, TimeSpan time, int direction)
		{
			// How much should we move by?
			float transitionDelta;

			if (time == TimeSpan.Zero)
				transitionDelta = 1;
			else
				transitionDelta = (float)(gameTime.ElapsedGameTime.TotalMilliseconds /
									   time.TotalMilliseconds);

			// Update the transition position.
			transitionPosition += transitionDelta * direction;

			// Did we reach the end of the transition?
			if (((direction < 0) && (transitionPosition <= 0)) ||
				((direction > 0) && (transitionPosition >= 1)))
			{
				// Clamps any overshoot so the position stays in 0..1 and TransitionAlpha stays
				// within 0..255.
				transitionPosition = MathHelper.Clamp(transitionPosition, 0, 1);
				return false;
			}

			// Otherwise we are still busy transitioning.
			return true;
		}

		public virtual void HandleInput(InputHandler input) { }

		public virtual void Draw(GameTime gameTime) { }

		public virtual void DrawBackground(GameTime gameTime) { }

		public void ExitScreen()
		{
			// With a zero off time the screen is removed at once, skipping the fade frame.
			if (TransitionOffTime == TimeSpan.Zero)
			{
				// If the screen has a zero transition time, remove it immediately.
				ScreenManager.RemoveScreen(this);
			}
			else
			{
				// Otherwise flag that it should transition off and then exit.
				isExiting = true;
			}
		}
	}
}

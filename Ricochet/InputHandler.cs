/*
 * Keeps the current and previous keyboard and gamepad state for four player slots and reports
 * "pressed this frame" by comparing the two snapshots. Update must run exactly once per frame
 * before any query: it moves current into last and polls again, so calling it twice in one frame
 * makes last equal current and loses every new press. The menu and pause helpers combine key and
 * button checks. A null controlling player means any of the four players may answer.
 */
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace Ricochet
{
    /// <summary>
    /// A helper class that handles all input from the keyboard and gamepad
    /// </summary>
    public class InputHandler
    {
        public KeyboardState[] currentKeyStates;
        public KeyboardState[] lastKeyStates;

        public GamePadState[] currentPadStates;
        public GamePadState[] lastPadStates;

        /// <summary>
        /// Each slot latches to true the first time its pad reports connected, and this class never
        /// clears it.
        /// </summary>
        public bool[] padPreviouslyConnected;

        // Default is set for 4 players, this could cause problems if ever attempted to change to less than 4
        public int numOfInputs = 4;



        public InputHandler()
        {
            currentKeyStates = new KeyboardState[numOfInputs];
            lastKeyStates = new KeyboardState[numOfInputs];
            currentPadStates = new GamePadState[numOfInputs];
            lastPadStates = new GamePadState[numOfInputs];
            padPreviouslyConnected = new bool[numOfInputs];
        }

        public void Update()
        {
            for (int i = 0; i < numOfInputs; ++i)
            {
                lastKeyStates[i] = currentKeyStates[i];
                lastPadStates[i] = currentPadStates[i];

                currentKeyStates[i] = Keyboard.GetState((PlayerIndex)i);
                currentPadStates[i] = GamePad.GetState((PlayerIndex)i);

                if (currentPadStates[i].IsConnected)
                {
                    padPreviouslyConnected[i] = true;
                }
            }
        }


        /// <summary>
        /// A press counts only on the frame the key goes from up to down, so holding it returns
        /// false afterward. With no controlling player, players One to Four are tried in order and
        /// the search stops at the first hit, so playerIndex names that player. If nobody pressed,
        /// playerIndex is left as Four, the last player tried.
        /// </summary>
        public bool IsNewKeyPress(Keys key, PlayerIndex? controllingPlayer, out PlayerIndex playerIndex)
        {
            if (controllingPlayer.HasValue)
            {
                playerIndex = (PlayerIndex)controllingPlayer;
                int index = (int)playerIndex;
                return (currentKeyStates[index].IsKeyDown(key) &&
                        lastKeyStates[index].IsKeyUp(key));
            }
            else
            {
                return (IsNewKeyPress(key, PlayerIndex.One, out playerIndex) ||
                        IsNewKeyPress(key, PlayerIndex.Two, out playerIndex) ||
                        IsNewKeyPress(key, PlayerIndex.Three, out playerIndex) ||
                        IsNewKeyPress(key, PlayerIndex.Four, out playerIndex));
            }
        }

        /// <summary>
        /// This applies the same edge test and player search as IsNewKeyPress to gamepad buttons.
        /// </summary>
        public bool IsNewButtonPress(Buttons button, PlayerIndex? controllingPlayer,
                                                     out PlayerIndex playerIndex)
        {
            if (controllingPlayer.HasValue)
            {
                playerIndex = (PlayerIndex)controllingPlayer;
                int index = (int)playerIndex;
                return (currentPadStates[index].IsButtonDown(button) &&
                        lastPadStates[index].IsButtonUp(button));
            }
            else
            {
                return (IsNewButtonPress(button, PlayerIndex.One, out playerIndex) ||
                        IsNewButtonPress(button, PlayerIndex.Two, out playerIndex) ||
                        IsNewButtonPress(button, PlayerIndex.Three, out playerIndex) ||
                        IsNewButtonPress(button, PlayerIndex.Four, out playerIndex));
            }

        }

        /// <summary>
        /// The checks short-circuit in order, so playerIndex comes from the first input that
        /// matched, or from the last one tried when none did.
        /// </summary>
        public bool IsMenuSelect(PlayerIndex? controllingPlayer,
                                      out PlayerIndex playerIndex)
        {
            return IsNewKeyPress(Keys.Space, controllingPlayer, out playerIndex) ||
                    IsNewKeyPress(Keys.Enter, controllingPlayer, out playerIndex) ||
                    IsNewButtonPress(Buttons.A, controllingPlayer, out playerIndex) ||
                    IsNewButtonPress(Buttons.Start, controllingPlayer, out playerIndex);
        }

        public bool IsMenuCancel(PlayerIndex? controllingPlayer,
                                      out PlayerIndex playerIndex)
        {
            return IsNewKeyPress(Keys.Escape, controllingPlayer, out playerIndex) ||
                    IsNewButtonPress(Buttons.B, controllingPlayer, out playerIndex) ||
                    IsNewButtonPress(Buttons.Back, controllingPlayer, out playerIndex);
        }

        /// <summary>
        /// Thumbstick directions are treated as buttons, so pushing the left stick up counts once,
        /// on the frame it enters the up state.
        /// </summary>
        public bool IsMenuUp(PlayerIndex? controllingPlayer)
        {
            PlayerIndex playerIndex;

            return IsNewKeyPress(Keys.Up, controllingPlayer, out playerIndex) ||
                  IsNewButtonPress(Buttons.DPadUp, controllingPlayer, out playerIndex) ||
                  IsNewButtonPress(Buttons.LeftThumbstickUp, controllingPlayer, out playerIndex);
        }

        public bool IsMenuDown(PlayerIndex? controllingPlayer)
        {
            PlayerIndex playerIndex;
            return IsNewKeyPress(Keys.Down, controllingPlayer, out playerIndex) ||
                    IsNewButtonPress(Buttons.DPadDown, controllingPlayer, out playerIndex) ||
                    IsNewButtonPress(Buttons.LeftThumbstickDown, controllingPlayer, out playerIndex);
        }
        /// <summary>
        /// Escape and Back also count as menu cancel, and Start also counts as menu select, so one
        /// press can satisfy more than one of these helpers in the same frame.
        /// </summary>
        public bool IsPauseGame(PlayerIndex? controllingPlayer)
        {
            PlayerIndex playerIndex;
            return IsNewKeyPress(Keys.Escape, controllingPlayer, out playerIndex)  ||
                    IsNewButtonPress(Buttons.Back, controllingPlayer, out playerIndex) ||
                    IsNewButtonPress(Buttons.Start, controllingPlayer, out playerIndex);
        }
    }
}

#region Using Statements
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Media;
#endregion

namespace Tennis_Pro
{
    /// <summary>
    /// This component takes care of all aspects of game music playback, and is 
    /// useful for games that may need to play multiple background songs.
    /// 
    /// It adds a new event that informs you when the Game has control if you attempt to use it and
    /// it doesn't have it - this event should notify the player and ask that person to adjust
    /// the media player appropriately.
    /// </summary>
    public class BackgroundMusicManager : GameComponent
    {
        #region Fields
        /// <summary>
        /// How often to check the sound state, in seconds.
        /// </summary>
        private const float PollDelay = 1.0f;

        /// <summary>
        /// The current song.  To change songs, simply use the Play method.
        /// </summary>
        private Song currentSong;

        /// <summary>
        /// Internal timer so we can poll MediaPlayer every so often.
        /// </summary>
        private float gameHasControlTimer;

        /// <summary>
        /// Holds gameHasControl state, to avoid sync issues.
        /// </summary>
        private bool gameHasControl;
        #endregion

        #region Properties
        /// <summary>
        /// Returns true if game music is playing, false otherwise.
        /// This is designed to determine if the game is trying
        /// to play music - this may be out of sync with MediaPlayer
        /// because of complexities with the new Media Player.
        /// </summary>
        public bool IsGameMusicPlaying { get; private set; }
        #endregion

        #region Events

        /// <summary>
        /// Informs you when the component needs the game to take control of the media player,
        /// since it is currently out of sync by playing songs but not having control.
        /// </summary>
        public event EventHandler<EventArgs> PromptGameHasControl;

        /// <summary>
        /// Informs you when a song fails to start playback.  Try to play a song again (the regular Play
        /// will do your checks) and if it fails again, we're definitely out of sync.
        /// </summary>
        public event EventHandler<EventArgs> PlaybackFailed;

        #endregion

        #region Initialization
        /// <summary>
        /// Constructs a new BackgroundMusicManager object.
        /// </summary>
        /// <param name="game">The game that owns this component.</param>
        public BackgroundMusicManager(Game game)
            : base(game)
        {
            // Read once at start; afterwards it is refreshed only on activation and at each poll,
            // so it can be up to one second old.
            gameHasControl = MediaPlayer.GameHasControl;

            // Activated fires when the game returns to the foreground, which is when music may
            // need to restart.
            game.Activated += new EventHandler<EventArgs>(game_Activated);
        }

        void game_Activated(object sender, EventArgs e)
        {
            gameHasControl = MediaPlayer.GameHasControl;

            // Game regained focus and had control, so
            // attempt to resume if the current song was playing
            if (gameHasControl &&
                currentSong != null &&
                MediaPlayer.State != MediaState.Playing)
            {
                PlaySongSafe();
            }
        }
        #endregion

        #region Game Music Functions
        /// <summary>
        /// Use this to play a song.  After this call completes, the current song will play continuously.
        /// </summary>
        /// <param name="song">The song to play.</param>
        public void Play(Song song)
        {
            // The song is stored even without control, so the game activation handler or the poll
            // can start it later.
            currentSong = song;

            if (gameHasControl)
            {
                PlaySongSafe();
            }
            else
            {
                // Another song is playing and we don't have control,
                // so ask the game to prompt the user.
                OnPromptGameHasControl();
            }
        }

        /// <summary>
        /// Stops music playback.
        /// </summary>
        public void Stop()
        {
            // Clearing the song stops the poll from restarting it.
            currentSong = null;

            // Don't attempt to stop a song that's not ours
            if (gameHasControl)
            {
                MediaPlayer.Stop();
            }
        }
        #endregion

        #region Update
        /// <summary>
        /// Allows the game component to update itself.
        /// We use it to restart songs and to let the user know we need the media player back.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        public override void Update(GameTime gameTime)
        {
            // Polls MediaPlayer at most once per PollDelay second instead of every frame.
            gameHasControlTimer += (float)gameTime.ElapsedGameTime.TotalSeconds;

            // Update sound state, so we can attempt to restart state
            if (gameHasControlTimer >= PollDelay)
            {
                // Reset timer for next poll
                gameHasControlTimer = 0.0f;

                gameHasControl = MediaPlayer.GameHasControl;

                // Note that this relies on a subtle bug
                // remaining in MediaPlayer.State, which returns
                // Stopped instead of Paused if another song
                // came in and aborted the game song.  This is
                // the closest to a game-specific state we'll
                // get though.
                MediaState mediaState = MediaPlayer.State;
                // Read but not used.
                Song queueActiveSong = MediaPlayer.Queue.ActiveSong;

                if (gameHasControl)
                {
                    //We know our game has control, so let's play the current song.
                    if (currentSong != null)
                    {
                        if (mediaState != MediaState.Playing)
                        {
                            if (mediaState == MediaState.Paused)
                            {
                                // Oops, we paused the player somehow.
                                ResumeSongSafe();
                            }
                            else
                            {
                                PlaySongSafe();
                            }
                        }
                    }
                    else if (mediaState != MediaState.Stopped)
                    {
                        // Our songs playing, but nothing is supposed to be,
                        // so stop the song.
                        MediaPlayer.Stop();
                    }
                }

                // False whenever the user's music owns the player, even if the player is in the
                // Playing state.
                IsGameMusicPlaying = (mediaState == MediaState.Playing && gameHasControl);
            }
        }
        #endregion

        #region Utility
        /// <summary>
        /// Plays the current song.  If the media player refuses, the current song is cleared
        /// and PlaybackFailed is raised.
        /// </summary>
        private void PlaySongSafe()
        {
            if (currentSong == null)
            {
                return;
            }

            try
            {
                // MediaPlayer.Play throws InvalidOperationException when the game lacks control of
                // the player.
                MediaPlayer.Play(currentSong);
            }
            catch (System.InvalidOperationException)
            {
                // MediaPlayer threw up - so we don't have control
                // anymore.
                currentSong = null;

                OnPlaybackFailed();
            }
        }

        /// <summary>
        /// Resumes playback safely.  If the media player refuses, the current song is cleared
        /// and PlaybackFailed is raised.
        /// </summary>
        private void ResumeSongSafe()
        {
            try
            {
                MediaPlayer.Resume();
            }
            catch (System.InvalidOperationException)
            {
                // MediaPlayer threw up - so we don't
                // have control anymore.
                currentSong = null;

                OnPlaybackFailed();
            }
        }
        #endregion

        #region SignalEvents
        /// <summary>
        /// Informs the game that it is out of sync with MediaPlayer, so that the user
        /// can be prompted to deal with the situation.
        /// </summary>
        private void OnPromptGameHasControl()
        {
            // Checking for null avoids a NullReferenceException when no one has subscribed.
            if (PromptGameHasControl != null)
            {
                PromptGameHasControl(this, EventArgs.Empty);
            }
        }


        /// <summary>
        /// Informs the game that playback failed.
        /// </summary>
        private void OnPlaybackFailed()
        {
            if (PlaybackFailed != null)
            {
                PlaybackFailed(this, EventArgs.Empty);
            }
        }
        #endregion

    }
}

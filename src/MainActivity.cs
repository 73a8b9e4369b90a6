using System;
using System.Collections.Generic;
using System.Reflection;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Media;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Widget;

using Java.Util;

namespace SGActivator
{
	/// <summary>
	/// Main menu activity with buttons.
	/// </summary>
	[Activity(Label = "Star Gate Activator", MainLauncher = true, Icon = "@drawable/stargate", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.Locale)]
	public class MainActivity : Activity
	{
		protected override void OnCreate( Bundle bundle )
		{
			base.OnCreate( bundle );

			// Get the array with sound names
			var lRawResourceFields = typeof( Resource.Raw ).GetFields( BindingFlags.Public | BindingFlags.Static );

			// Get the array with button names
			var lButtonResourceFields = typeof( Resource.Id ).GetFields( BindingFlags.Public | BindingFlags.Static );

			// Set our view from the "main" layout resource
			SetContentView( Resource.Layout.Main );

			foreach ( var lResourceField in lRawResourceFields )
			{
				// Only const fields are resource ids.
				if ( lResourceField.IsLiteral && !lResourceField.IsInitOnly )
				{
					// Declared inside the loop, so each click handler captures its own player.
					MediaPlayer lPlayer = MediaPlayer.Create( this, Convert.ToInt32( lResourceField.GetRawConstantValue() ) );

					foreach ( var lButtonResourceField in lButtonResourceFields )
					{
						// Pairs a button with a sound by dropping the first six characters of the
						// id name, so ButtonChevron1 drives raw Chevron1. Ids without a matching
						// sound, such as ButtonStopAll, get no handler. Every id name must have at
						// least six characters or Substring throws.
						if ( lButtonResourceField.Name.Substring( "Button".Length ).Equals( lResourceField.Name ) )
						{
							int lButtonID = (int)lButtonResourceField.GetRawConstantValue();

							Button lButton = FindViewById<Button>( lButtonID );

							lButton.Click += ( aSender, aEventArgs ) =>
							{
								// Pause keeps the position, so the next press resumes where the
								// sound stopped.
								if ( lPlayer.IsPlaying )
								{
									lPlayer.Pause();
								}
								else 
								{
									lPlayer.Start();
								}
							};
						}
					}

					// Keys are raw resource field names, which are unique, so Add never sees a
					// duplicate.
					mMediaPlayers.Add( lResourceField.Name, lPlayer );
				}
			}

			// Stop button activation
			Button lButtonStop = FindViewById<Button>( Resource.Id.ButtonStopAll );
			lButtonStop.Click += delegate
			{ 
				StopAllMediaPlayers(); 
			};

			// Change language button activation
			Button lButtonChangeLanguage = FindViewById<Button>( Resource.Id.ButtonChangeLanguage );
			lButtonChangeLanguage.Click += OnLanguageChangeButtonPressed;
		}

		/// <summary>
		/// Show language dialog if user want to change language.
		/// </summary>
		public void OnLanguageChangeButtonPressed( object aSender, EventArgs aEventArgs )
		{
			var lAlert = new AlertDialog.Builder( this );

			lAlert.SetMessage( Resource.String.DialogChangeLanguageMessage );
			lAlert.SetCancelable( true );
			lAlert.SetTitle( Resource.String.DialogChangeLanguageTitle );

			lAlert.SetPositiveButton( Resource.String.DialogChangeLanguageSetEnglish, OnSetEnglishLanguageButtonPressed );
			lAlert.SetNegativeButton( Resource.String.DialogChangeLanguageSetCzech,   OnSetCzechLanguageButtonPressed );
			// Any dialog button dismisses the dialog; this one does nothing else.
			lAlert.SetNeutralButton( Resource.String.DialogChangeLanguageCloseMenu, delegate { return; } );

			Dialog lDialog = lAlert.Create();
			lDialog.Show();
		}

		/// <summary>
		/// When language was changed to czech it needs restart of application.
		/// </summary>
		public void OnSetCzechLanguageButtonPressed( object aSender, EventArgs aEventArgs )
		{
			ChangeLocale( "cs" );
		}

		/// <summary>
		/// When language was changed to english it needs restart of application.
		/// </summary>
		public void OnSetEnglishLanguageButtonPressed( object aSender, EventArgs aEventArgs )
		{
			ChangeLocale( "en" );
		}

		/// <summary>
		/// Reload application with new language locale.
		/// </summary>
		private void ChangeLocale( string aLanguage )
		{
			Resources lResources = Resources;
			DisplayMetrics lDisplayMetrics = lResources.DisplayMetrics;
			Configuration lConfiguration = lResources.Configuration;

			lConfiguration.SetLocale( new Locale( aLanguage ) );
			lResources.UpdateConfiguration( lConfiguration, lDisplayMetrics );
			// Locale is listed in ConfigurationChanges, so the system will not restart the
			// activity itself. Recreating reruns OnCreate, which loads the strings in the new
			// language.
			this.Recreate();
		}

		/// <summary>
		/// Stop all playing sounds in media players.
		/// </summary>
		private void StopAllMediaPlayers()
		{
			foreach ( var lResourceSoundPair in mMediaPlayers )
			{
				if ( lResourceSoundPair.Value.IsPlaying )
				{
					// Only playing sounds are rewound; a sound paused by its own button keeps its
					// position.
					lResourceSoundPair.Value.Pause();
					lResourceSoundPair.Value.SeekTo(0);
				}
			}
		}

		/// <summary>
		/// Stops all played sounds.
		/// </summary>
		public override void OnBackPressed()
		{
			base.OnBackPressed();

			Button lButtonStop = FindViewById<Button>( Resource.Id.ButtonStopAll );
			// Every exit path stops sounds through the stop button's handler.
			lButtonStop.CallOnClick();
		}

		/// <summary>
		/// Stops all played sounds.
		/// </summary>
		protected override void OnPause()
		{
			base.OnPause();

			Button lButtonStop = FindViewById<Button>( Resource.Id.ButtonStopAll );
			lButtonStop.CallOnClick();
		}

		/// <summary>
		/// Stops all played sounds.
		/// </summary>
		public override bool MoveTaskToBack( bool nonRoot )
		{
			Button lButtonStop = FindViewById<Button>( Resource.Id.ButtonStopAll );
			lButtonStop.CallOnClick();
			
			return base.MoveTaskToBack( nonRoot );
		}

		/// <summary>
		/// Stops all played sounds.
		/// </summary>
		protected override void OnStop()
		{
			base.OnStop();

			Button lButtonStop = FindViewById<Button>( Resource.Id.ButtonStopAll );
			lButtonStop.CallOnClick();
		}


		private Dictionary<string, MediaPlayer> mMediaPlayers = new Dictionary<string,MediaPlayer>();
	}
}

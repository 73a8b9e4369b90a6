/*
 * Tests that drive the app's MainActivity only through Device, the way the host does: each test
 * launches it afresh, then taps buttons or answers dialogs and checks button texts, the sounds
 * that play, or the lines the players write. Launch builds new Resources and clears any shown
 * dialog, so no test carries over another's language or dialog. Text and Playing read the state
 * that the assertions check.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

using Android.App;
using Android.Media;
using Android.Widget;

using SGActivator;

using Xunit;

/// <summary>
/// The app's jobs, through MainActivity as the stand-in for Android launches it. The device is process-wide, so
/// the tests stay in one class, which xunit never runs in parallel.
/// </summary>
public class JobTests
{
	[Fact]
	public void LaunchOpensMainWithItsButtonsInEnglish()
	{
		Device.Launch( typeof( MainActivity ).Assembly );

		// The count is every Button element in the main layout, in layout order.
		Assert.Equal( 13, Device.Buttons.Count() );
		Assert.Equal( "Siren", Text( Resource.Id.ButtonSirene ) );
		Assert.Equal( "Chevron 9", Text( Resource.Id.ButtonChevron9 ) );
		Assert.Equal( "Stop all", Text( Resource.Id.ButtonStopAll ) );
	}

	[Fact]
	public void SoundButtonPlaysPausesAndResumesItsOwnSoundOnly()
	{
		var lActivity = Device.Launch( typeof( MainActivity ).Assembly );

		Device.Tap( Resource.Id.ButtonChevron1 );
		Assert.Equal( new[] { "Chevron1" }, Playing( lActivity ) );
		Device.Tap( Resource.Id.ButtonChevron1 );
		Assert.Empty( Playing( lActivity ) );
		Device.Tap( Resource.Id.ButtonChevron1 );
		Assert.Equal( new[] { "Chevron1" }, Playing( lActivity ) );
	}

	[Fact]
	public void StopAllRewindsPlayingSoundsAndLeavesPausedOnesInPlace()
	{
		var lActivity = Device.Launch( typeof( MainActivity ).Assembly );
		var lSpeaker = new StringWriter();
		// The players write their lines through Console, so redirecting it captures what each
		// sound did.
		Console.SetOut( lSpeaker );

		Device.Tap( Resource.Id.ButtonSirene );
		Device.Tap( Resource.Id.ButtonChevron1 );
		Device.Tap( Resource.Id.ButtonChevron1 );
		// Sirene is playing and Chevron1 paused here, so only Sirene may be rewound.
		Device.Tap( Resource.Id.ButtonStopAll );
		Assert.Empty( Playing( lActivity ) );
		Assert.Contains( "Sirene rewound", lSpeaker.ToString() );
		Assert.DoesNotContain( "Chevron1 rewound", lSpeaker.ToString() );

		// After the buffer is emptied, a second Stop all with nothing playing must write no line.
		lSpeaker.GetStringBuilder().Clear();
		Device.Tap( Resource.Id.ButtonStopAll );
		Assert.Empty( lSpeaker.ToString() );
	}

	[Fact]
	public void BackPauseStopAndMoveTaskToBackEachStopWhatPlays()
	{
		foreach ( string lLeave in new[] { "OnBackPressed", "OnPause", "OnStop", "MoveTaskToBack" } )
		{
			var lActivity = Device.Launch( typeof( MainActivity ).Assembly );
			Device.Tap( Resource.Id.ButtonChevron5 );

			// NonPublic is needed because OnPause and OnStop are protected internal.
			var lMethod = typeof( MainActivity ).GetMethod( lLeave, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance );
			// Each parameter gets true, which fills MoveTaskToBack's one bool; the other methods
			// take none.
			lMethod.Invoke( lActivity, lMethod.GetParameters().Select( aParameter => (object)true ).ToArray() );
			Assert.Empty( Playing( lActivity ) );
		}
	}

	[Fact]
	public void LanguageDialogRecreatesTheScreenInCzechOrEnglish()
	{
		Device.Launch( typeof( MainActivity ).Assembly );

		Device.Tap( Resource.Id.ButtonChangeLanguage );
		var lDialog = (AlertDialog)Device.Shown;
		Assert.Equal( "Language", lDialog.Title );
		Assert.Equal( new[] { "English", "Czech", "Close" }, lDialog.Buttons.Values.Select( aButton => aButton.Text ) );

		// The negative button is Czech, so the recreated screen shows the Czech text.
		Device.Answer( "negative" );
		Assert.Null( Device.Shown );
		Assert.Equal( "Siréna", Text( Resource.Id.ButtonSirene ) );
		Device.Tap( Resource.Id.ButtonSirene );
		Assert.Equal( new[] { "Sirene" }, Playing( Device.Front ) );

		var lScreen = Device.Front;
		Device.Tap( Resource.Id.ButtonChangeLanguage );
		Device.Answer( "neutral" );
		// Close (neutral) must not recreate the screen, so the same instance stays in front.
		Assert.Same( lScreen, Device.Front );
		Assert.Equal( "Siréna", Text( Resource.Id.ButtonSirene ) );

		Device.Tap( Resource.Id.ButtonChangeLanguage );
		Device.Answer( "positive" );
		Assert.Equal( "Siren", Text( Resource.Id.ButtonSirene ) );
	}

	private static string Text( int aId )
	{
		return Device.Front.FindViewById<Button>( aId ).Text;
	}

	private static IEnumerable<string> Playing( Activity aActivity )
	{
		// Keys are sound names such as Chevron1; the query is lazy, so it reflects the players
		// when the assertion enumerates it.
		var lPlayers = (Dictionary<string, MediaPlayer>)typeof( MainActivity ).GetField( "mMediaPlayers", BindingFlags.NonPublic | BindingFlags.Instance ).GetValue( aActivity );
		return lPlayers.Where( aPlayer => aPlayer.Value.IsPlaying ).Select( aPlayer => aPlayer.Key );
	}
}

// Stand-in for the system's part of Android: it launches the app, holds the activity in front and the dialog
// shown, and delivers taps, back and home.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Widget;

namespace Android.App
{
	/// <summary>
	/// The device that runs the app. Its state is process-wide, like a device's.
	/// </summary>
	public static class Device
	{
		public static Activity Front { get; private set; }
		public static Dialog Shown { get; internal set; }
		public static Resources Resources { get; private set; }

		/// <summary>
		/// The buttons of the activity in front, in layout order.
		/// </summary>
		public static IEnumerable<Button> Buttons
		{
			get { return Front.mViews; }
		}

		/// <summary>
		/// Starts the app's MainLauncher activity with a fresh configuration, as a new process would.
		/// </summary>
		public static Activity Launch( Assembly aApp )
		{
			Type lType = aApp.GetTypes().First( aType => aType.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true );
			Resources = new Resources( aApp.GetType( lType.Namespace + ".Resource" ) );
			Shown = null;
			Start( lType, null );
			return Front;
		}

		internal static void Start( Type aType, Bundle aBundle )
		{
			Front = (Activity)Activator.CreateInstance( aType );
			Front.OnCreate( aBundle );
		}

		public static void Tap( int aId )
		{
			Front.FindViewById<Button>( aId ).CallOnClick();
		}

		/// <summary>
		/// Taps the shown dialog's button (positive, negative or neutral), which closes the dialog.
		/// </summary>
		public static void Answer( string aWhich )
		{
			Dialog lDialog = Shown;
			Shown = null;
			( (AlertDialog)lDialog ).Buttons[ aWhich ].Handler?.Invoke( lDialog, new DialogClickEventArgs() );
		}

		/// <summary>
		/// Closes a cancelable dialog; with none shown, the activity finishes.
		/// </summary>
		public static void Back()
		{
			if ( Shown == null )
			{
				Front.OnBackPressed();
				Home();
				Front = null;
			}
			else if ( Shown.mCancelable )
			{
				Shown = null;
			}
		}

		public static void Home()
		{
			Front.OnPause();
			Front.OnStop();
		}
	}
}

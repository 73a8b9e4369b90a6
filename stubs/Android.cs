// Stand-in for the Android API (Mono.Android), which no registry here serves: only the members that the app
// calls. It works from the app's own resource files in Resources/ beside the build output; Device.cs is the
// system's part.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Widget;

using Java.Util;

namespace Android.App
{
	/// <summary>
	/// Marks an activity; Device.Launch starts the one with MainLauncher.
	/// </summary>
	public class ActivityAttribute : Attribute
	{
		public string Label { get; set; }
		public bool MainLauncher { get; set; }
		public string Icon { get; set; }
		public Content.PM.ConfigChanges ConfigurationChanges { get; set; }
	}

	/// <summary>
	/// A screen, with the buttons of the layout that SetContentView reads.
	/// </summary>
	public class Activity : Context
	{
		protected internal virtual void OnCreate( Bundle aBundle )
		{
		}

		protected internal virtual void OnPause()
		{
		}

		protected internal virtual void OnStop()
		{
		}

		/// <summary>
		/// The activity finishes: Device.Back pauses and stops it after this.
		/// </summary>
		public virtual void OnBackPressed()
		{
		}

		public virtual bool MoveTaskToBack( bool aNonRoot )
		{
			return true;
		}

		public void SetContentView( int aLayoutResID )
		{
			XNamespace lAndroid = "http://schemas.android.com/apk/res/android";
			mViews = XDocument.Load( Resources.PathOf( aLayoutResID ) ).Descendants( "Button" ).Select( aButton => new Button
			{
				Id = Resources.IdOf( (string)aButton.Attribute( lAndroid + "id" ) ),
				Text = Resources.GetString( Resources.IdOf( (string)aButton.Attribute( lAndroid + "text" ) ) )
			} ).ToList();
		}

		public T FindViewById<T>( int aId ) where T : Button
		{
			return (T)mViews.Find( aView => aView.Id == aId );
		}

		/// <summary>
		/// Pauses and stops this activity and starts a new one of its class, with the configuration as it is now.
		/// </summary>
		public void Recreate()
		{
			OnPause();
			OnStop();
			Device.Start( GetType(), new Bundle() );
		}

		internal List<Button> mViews = new List<Button>();
	}

	/// <summary>
	/// A dialog; Show makes it the one that Device shows.
	/// </summary>
	public class Dialog
	{
		public void Show()
		{
			Device.Shown = this;
		}

		internal bool mCancelable = true;
	}

	/// <summary>
	/// A dialog with a title, a message and buttons named positive, negative and neutral.
	/// </summary>
	public class AlertDialog : Dialog
	{
		public string Title { get; private set; }
		public string Message { get; private set; }
		public Dictionary<string, (string Text, EventHandler<DialogClickEventArgs> Handler)> Buttons { get; } = new();

		/// <summary>
		/// Builds the dialog with texts from the string resources in the current locale.
		/// </summary>
		public class Builder
		{
			public Builder( Context aContext )
			{
				mResources = aContext.Resources;
			}

			public void SetTitle( int aTitleId )
			{
				mDialog.Title = mResources.GetString( aTitleId );
			}

			public void SetMessage( int aMessageId )
			{
				mDialog.Message = mResources.GetString( aMessageId );
			}

			public void SetCancelable( bool aCancelable )
			{
				mDialog.mCancelable = aCancelable;
			}

			public void SetPositiveButton( int aTextId, EventHandler<DialogClickEventArgs> aHandler )
			{
				SetButton( "positive", aTextId, aHandler );
			}

			public void SetNegativeButton( int aTextId, EventHandler<DialogClickEventArgs> aHandler )
			{
				SetButton( "negative", aTextId, aHandler );
			}

			public void SetNeutralButton( int aTextId, EventHandler<DialogClickEventArgs> aHandler )
			{
				SetButton( "neutral", aTextId, aHandler );
			}

			public AlertDialog Create()
			{
				return mDialog;
			}

			private void SetButton( string aWhich, int aTextId, EventHandler<DialogClickEventArgs> aHandler )
			{
				mDialog.Buttons[ aWhich ] = ( mResources.GetString( aTextId ), aHandler );
			}

			private Resources mResources;
			private AlertDialog mDialog = new AlertDialog();
		}
	}
}

namespace Android.Content
{
	public class Context
	{
		public Resources Resources
		{
			get { return App.Device.Resources; }
		}
	}

	public class DialogClickEventArgs : EventArgs
	{
	}
}

namespace Android.Content.PM
{
	[Flags]
	public enum ConfigChanges
	{
		Locale = 0x4,
		Orientation = 0x80
	}
}

namespace Android.Content.Res
{
	public class Configuration
	{
		public void SetLocale( Locale aLocale )
		{
			mLocale = aLocale;
		}

		internal Locale mLocale;
	}

	/// <summary>
	/// The app's resources: the ids of its Resource class name the files in Resources/.
	/// </summary>
	public class Resources
	{
		public Resources( Type aResource )
		{
			mNames = ( from lKind in aResource.GetNestedTypes() from lField in lKind.GetFields() select lField )
				.ToDictionary( aField => (int)aField.GetRawConstantValue(), aField => aField.DeclaringType.Name.ToLower() + "/" + aField.Name );
		}

		public Configuration Configuration { get; } = new Configuration();

		public Util.DisplayMetrics DisplayMetrics { get; } = new Util.DisplayMetrics();

		/// <summary>
		/// Later strings come from the configuration's locale.
		/// </summary>
		public void UpdateConfiguration( Configuration aConfiguration, Util.DisplayMetrics aDisplayMetrics )
		{
			mLanguage = aConfiguration.mLocale.mLanguage;
		}

		/// <summary>
		/// The string from values-LANG/ for the locale's language, else from values/.
		/// </summary>
		public string GetString( int aId )
		{
			string lName = mNames[ aId ].Split( '/' )[ 1 ];
			return new[] { "values-" + mLanguage, "values" }.Select( aFolder => Folder( aFolder ) + "/Strings.xml" ).Where( File.Exists )
				.SelectMany( aPath => XDocument.Load( aPath ).Root.Elements( "string" ) )
				.First( aString => (string)aString.Attribute( "name" ) == lName ).Value;
		}

		/// <summary>
		/// The id of a reference such as @+id/NAME or @string/NAME.
		/// </summary>
		internal int IdOf( string aReference )
		{
			return mNames.First( aPair => aPair.Value == aReference.TrimStart( '@', '+' ) ).Key;
		}

		/// <summary>
		/// The file of a layout or raw resource, or null when there is none.
		/// </summary>
		internal string PathOf( int aId )
		{
			string[] lName = mNames[ aId ].Split( '/' );
			return Directory.GetFiles( Folder( lName[ 0 ] ), lName[ 1 ] + ".*" ).FirstOrDefault();
		}

		private static string Folder( string aName )
		{
			return Path.Combine( AppContext.BaseDirectory, "Resources", aName );
		}

		private Dictionary<int, string> mNames;
		private string mLanguage;
	}
}

namespace Android.Media
{
	/// <summary>
	/// A player of one raw sound. Being the speaker, it writes a line when the sound starts, pauses or is rewound.
	/// </summary>
	public class MediaPlayer
	{
		public static MediaPlayer Create( Context aContext, int aResId )
		{
			string lPath = aContext.Resources.PathOf( aResId );
			return lPath == null ? null : new MediaPlayer { mName = Path.GetFileNameWithoutExtension( lPath ) };
		}

		public bool IsPlaying { get; private set; }

		public void Start()
		{
			IsPlaying = true;
			Console.WriteLine( mName + " playing" );
		}

		public void Pause()
		{
			IsPlaying = false;
			Console.WriteLine( mName + " paused" );
		}

		public void SeekTo( int aMsec )
		{
			Console.WriteLine( mName + " rewound" );
		}

		private string mName;
	}
}

namespace Android.OS
{
	public class Bundle
	{
	}
}

namespace Android.Runtime
{
	public static class ResourceIdManager
	{
		/// <summary>
		/// Would merge the ids of library resources; the app has none, so its ids stand.
		/// </summary>
		public static void UpdateIdValues()
		{
		}
	}
}

namespace Android.Util
{
	public class DisplayMetrics
	{
	}
}

namespace Android.Widget
{
	public class Button
	{
		public int Id { get; set; }
		public string Text { get; set; }
		public event EventHandler Click;

		public bool CallOnClick()
		{
			Click?.Invoke( this, EventArgs.Empty );
			return Click != null;
		}
	}
}

namespace Java.Util
{
	public class Locale
	{
		public Locale( string aLanguage )
		{
			mLanguage = aLanguage;
		}

		internal string mLanguage;
	}
}

// The host's part for a try: launches the app through the stand-in for Android (stubs/) and prints its screen,
// then, for each typed line, taps a button by its id name (e.g. ButtonChevron1), does back or home, or answers a
// shown dialog with positive, negative or neutral, and prints the screen again.
using System;
using System.Linq;
using System.Reflection;

using Android.App;

using SGActivator;

var lIds = typeof( Resource.Id ).GetFields();
Device.Launch( typeof( MainActivity ).Assembly );
Print();
for ( string lLine; Device.Front != null && ( lLine = Console.ReadLine() ) != null; )
{
	var lId = lIds.FirstOrDefault( aId => aId.Name == lLine );
	if ( lLine == "back" )
	{
		Device.Back();
	}
	else if ( lLine == "home" )
	{
		Device.Home();
	}
	else if ( Device.Shown is AlertDialog )
	{
		Device.Answer( lLine );
	}
	else if ( lId != null )
	{
		Device.Tap( (int)lId.GetRawConstantValue() );
	}
	Print();
}

void Print()
{
	if ( Device.Shown is AlertDialog lDialog )
	{
		Console.WriteLine( $"[{lDialog.Title}] {lDialog.Message}" );
		foreach ( var lButton in lDialog.Buttons )
		{
			Console.WriteLine( $"  {lButton.Key}: {lButton.Value.Text}" );
		}
	}
	else if ( Device.Front != null )
	{
		Console.WriteLine( $"[{Device.Front.GetType().GetCustomAttribute<ActivityAttribute>().Label}]" );
		foreach ( var lButton in Device.Buttons )
		{
			Console.WriteLine( $"  {lIds.First( aId => (int)aId.GetRawConstantValue() == lButton.Id ).Name}: {lButton.Text}" );
		}
	}
}

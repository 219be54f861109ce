using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Xunit;

[assembly: CollectionBehavior( DisableTestParallelization = true )]

/// <summary>
/// Plays the example host as a person does: its own process and save folder, one line a frame.
/// Each frame's lines are what happened in it (addresses, sounds, ads, analytics) and then the screen.
/// </summary>
public class Player : IDisposable
{
	public readonly string folder;
	public List< string > frame;
	Process host;

	public Player () : this( Directory.CreateTempSubdirectory( "game" ).FullName )
	{
	}

	public Player ( string folder )
	{
		this.folder = folder;
		ProcessStartInfo start = new ProcessStartInfo( "dotnet", Path.Combine( AppContext.BaseDirectory, "Example.dll" ) );
		start.WorkingDirectory = folder;
		start.RedirectStandardInput = true;
		start.RedirectStandardOutput = true;
		host = Process.Start( start );
		frame = Read();
	}

	// A player whose save holds these PlayerPrefs lines, such as "flag_R1_FirstEvent=1".
	public static Player WithSave ( params string[] prefs )
	{
		string folder = Directory.CreateTempSubdirectory( "game" ).FullName;
		File.WriteAllLines( Path.Combine( folder, "PlayerPrefs.txt" ), prefs );
		return new Player( folder );
	}

	public List< string > Send ( string line )
	{
		host.StandardInput.WriteLine( line );
		host.StandardInput.Flush();
		return frame = Read();
	}

	// Taps the event tap area until the event ends, and hands back the lines of all those frames.
	public List< string > TapThrough ()
	{
		List< string > all = new List< string >();
		while( frame.Contains( "Layout_Game/EventModeTapArea" ) )
			all.AddRange( Send( "Layout_Game/EventModeTapArea" ) );
		return all;
	}

	public bool Shows ( string prefix )
	{
		return frame.Exists( line => line.StartsWith( prefix ) );
	}

	public int Saved ( string key )
	{
		foreach( string line in File.ReadAllLines( Path.Combine( folder, "PlayerPrefs.txt" ) ) ){
			if( line.StartsWith( key + "=" ) )
				return int.Parse( line.Substring( key.Length + 1 ) );
		}
		return 0;
	}

	public bool HasExited ()
	{
		return host.WaitForExit( 5000 );
	}

	List< string > Read ()
	{
		List< string > lines = new List< string >();
		string line;
		while( ( line = host.StandardOutput.ReadLine() ) != null && line != string.Empty )
			lines.Add( line );
		return lines;
	}

	public void Dispose ()
	{
		if( !host.HasExited )
			host.Kill();
		host.WaitForExit();
	}
}

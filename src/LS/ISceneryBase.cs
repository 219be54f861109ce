namespace com.webclap.unityLibraries.LS
{
	/// <summary>
	/// What every scene script implements. Initialize runs once before the first scene is shown,
	/// OnChangeScenery each time the scene is entered, and Loop every frame while it is shown.
	/// </summary>
	public interface ISceneryBase
	{
		void Initialize ();
		void OnChangeScenery ();
		void Loop ();
	}
}

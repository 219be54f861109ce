namespace com.webclap.unityLibraries.LS
{
	/// <summary>
	/// The settings of one ad, as each ad's ParamSet holds them: the key the ad is kept under, and
	/// the ad they make.
	/// </summary>
	public interface IAdParamSet
	{
		string key { get; }
		Ad Create ();
	}
}

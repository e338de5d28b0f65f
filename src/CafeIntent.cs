/// <summary>
/// Opens an app's page in the store, as CheckInstallMrMokh.OpenAPP does.
/// </summary>
public class CafeIntent
{
	public void OpenAPP(string PackageName)
	{
		new CheckInstallMrMokh().OpenAPP(PackageName);
	}
}

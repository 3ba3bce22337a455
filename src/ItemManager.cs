/// <summary>
/// A lazily created single instance whose Initialize only hands off to ConfigManager.Initialize.
/// </summary>
public class ItemManager
{
    private static ItemManager _instance = null;

    public static ItemManager Instance
    {
        get
        {
            return _instance ?? (_instance = new ItemManager());
        }
    }

    public void Initialize()
    {
        ConfigManager.Initialize();
    }
}

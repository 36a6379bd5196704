/// <summary>
/// 普通单例（非MonoBehaviour），首次取用时创建.
/// </summary>
public class Singleton<T> where T : class, new()
{
    private static T instance;

    /// <summary>
    /// One instance per closed type T, built with T's parameterless constructor on the first call.
    /// </summary>
    public static T GetInstance()
    {
        if (instance == null)
        {
            instance = new T();
        }
        return instance;
    }
}

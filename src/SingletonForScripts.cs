/// <summary>
/// The one instance of a plain class, made on first use.
/// </summary>
public class SingletonForScripts<T> where T : new()
{
    static T instance;

    public static T Instance
    {
        get { return instance ??= new T(); }
    }
}

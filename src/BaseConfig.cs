namespace Obsalin
{
    /// <summary>One shared instance of a configuration class, made with its defaults.</summary>
    public class BaseConfig<T> where T : BaseConfig<T>, new()
    {
        public static T Current { get; set; } = new T();
    }
}

using System.Threading.Tasks;

/// <summary>
/// Both helpers block the caller and rethrow the task's exception directly, not wrapped in
/// AggregateException.
/// </summary>
public static class TaskExtensions
{
    /// <summary>
    /// Synchronously wait for the task to complete.
    /// </summary>
    public static T cp<T>(Task<T> task) => task.GetAwaiter().GetResult();

    /// <summary>
    /// Synchronously wait for the task to complete.
    /// </summary>
    public static void cp(Task task) => task.GetAwaiter().GetResult();
}

/*
 * Orders priority levels by value, from Low at 1 to Critical at 50.
 */
namespace WildFrog
{
    public enum CommitPriority
    {
        Low = 1,
        Normal = 5,
        High = 10,
        Critical = 50
    }
}

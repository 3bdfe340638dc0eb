/// <summary>
/// A girl's running event as saved: the name finds the prefab again, the two numbers restore its
/// timer.
/// </summary>
public class RandomEventFromSave
{
    public string name;
    public int duration;
    public int counter;
}

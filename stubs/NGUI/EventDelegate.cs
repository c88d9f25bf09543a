// Stand-in for NGUI's EventDelegate: a callback that a tweener calls when it finishes.
public class EventDelegate
{
	public delegate void Callback();

	readonly Callback mCallback;

	public EventDelegate(Callback call) { mCallback = call; }

	public void Execute()
	{
		if (mCallback != null) mCallback();
	}
}

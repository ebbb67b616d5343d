/// <summary>
/// One screen of the UI. The epic calls its four hooks when it comes in (Usurp), goes away for a
/// screen opened over it (Usurped), comes back (Suppress) or is closed (Suppressed).
/// </summary>
public abstract class AbsUIDominator
{
	public string Name {
		get {
			return KeyName();
		}
	}
	
	/// <summary>
	/// The screen to go back to when this one is retired.
	/// </summary>
	public virtual AbsUIDominator Predecessor { get; set; }
	
	public abstract string KeyName ();
	
	public abstract string GoName ();
	
	public abstract string PanelName ();
	
	public virtual void Usurp (AbsUIEpic epic, AbsUIDominator usurped, object info)
	{
	}
	
	public virtual void Usurped (AbsUIEpic epic, AbsUIDominator usurper, object info)
	{
	}
	
	public virtual void Suppress (AbsUIEpic epic, AbsUIDominator suppressed, object info)
	{
	}
	
	public virtual void Suppressed (AbsUIEpic epic, AbsUIDominator suppresser, object info)
	{
	}
	
	public virtual void OnShowState (UICommandState state)
	{
	}
	
	public virtual void OnHideState (UICommandState state)
	{
	}
}

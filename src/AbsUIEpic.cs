using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds the screens of a level by name and moves between them. One screen is shown at a time;
/// dialogs opened with Assist sit over it without taking its place.
/// </summary>
public abstract class AbsUIEpic : MonoBehaviour
{
	private Dictionary<string, AbsUIDominator> dominators = new Dictionary<string, AbsUIDominator>();
	
	private List<AbsUIDominator> assistants = new List<AbsUIDominator>();
	
	private AbsUIDominator current;
	
	/// <summary>
	/// The screen shown now, null before the first one.
	/// </summary>
	public AbsUIDominator Current {
		get {
			return current;
		}
	}
	
	protected void Register (AbsUIDominator dominator)
	{
		dominators[dominator.Name] = dominator;
	}
	
	public AbsUIDominator FindDominator (string name)
	{
		AbsUIDominator dominator = null;
		dominators.TryGetValue(name, out dominator);
		return dominator;
	}
	
	public void Usurp (string name)
	{
		Usurp(name, null);
	}
	
	/// <summary>
	/// Goes forward to the named screen. The first screen of a level hears a null usurped and
	/// keeps no predecessor.
	/// </summary>
	public void Usurp (string name, object info)
	{
		AbsUIDominator usurper = FindDominator(name);
		if (usurper == current) {
			return;
		}
		AbsUIDominator usurped = current;
		if (null != usurped) {
			usurped.Usurped(this, usurper, info);
			usurper.Predecessor = usurped;
		}
		current = usurper;
		usurper.Usurp(this, usurped, info);
	}
	
	/// <summary>
	/// Closes the named screen: a dialog simply goes, the shown screen gives way to its
	/// predecessor. A screen that is not shown, or has nothing before it, stays as it is.
	/// </summary>
	public void Retire (string name)
	{
		AbsUIDominator retired = FindDominator(name);
		if (assistants.Remove(retired)) {
			retired.Suppressed(this, current, null);
			return;
		}
		if (retired != current || null == retired.Predecessor) {
			return;
		}
		AbsUIDominator predecessor = retired.Predecessor;
		current = predecessor;
		retired.Suppressed(this, predecessor, null);
		predecessor.Suppress(this, retired, null);
	}
	
	public void Assist (string name)
	{
		Assist(name, null);
	}
	
	/// <summary>
	/// Opens the named screen as a dialog over the shown one, which hears nothing and stays.
	/// </summary>
	public void Assist (string name, object info)
	{
		AbsUIDominator assistant = FindDominator(name);
		if (assistant == current || assistants.Contains(assistant)) {
			return;
		}
		assistants.Add(assistant);
		assistant.Usurp(this, current, info);
	}
}

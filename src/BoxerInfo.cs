using System.Collections.Generic;
using Jalrinor.Excel.Json;

/// <summary>
/// A boxer's row together with the store items that go with it.
/// </summary>
public class BoxerInfo
{
	public Boxer boxer;

	public List<Props> props;

	public BoxerInfo (Boxer boxer)
	{
		this.boxer = boxer;
	}

	public BoxerInfo (Boxer boxer, List<Props> props)
	{
		this.boxer = boxer;
		this.props = props;
	}

	public string Name {
		get { return boxer.Name; }
	}
}

/*
 * Lets an object expose and replace its associated Props record.
 */
using Jalrinor.Excel.Json;

namespace Jalrinor.Boxing.Stores
{
public interface IProps
{
	Props GetProps ();

	void SetProps (Props prop);
}
}

namespace Jalrinor.Boxing.Ui
{
}

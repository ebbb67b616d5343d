namespace Jalrinor.Core
{
}

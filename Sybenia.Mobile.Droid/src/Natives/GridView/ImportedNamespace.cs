// GridAdapter and GroupPhotoCollectionRenderer import this namespace and use nothing of it: their `using` lines need it
// to exist.
namespace Sybenia.Mobile.Droid.Natives.GridView
{
}

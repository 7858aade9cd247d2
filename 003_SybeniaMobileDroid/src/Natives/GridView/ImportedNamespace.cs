// GridAdapter and GroupPhotoCollectionRenderer import this namespace and use nothing of it (DESIGN decision 8: it
// must exist; this is the smallest way).
namespace Sybenia.Mobile.Droid.Natives.GridView
{
}

// Every "Rect" the code writes is Android's: files importing both Android.Graphics and Xamarin.Forms would otherwise
// find Forms 5's own Rect too (the code was written before Forms had one).
global using Rect = Android.Graphics.Rect;

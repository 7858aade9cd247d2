namespace Com.Garrefen.Streaming
{
}

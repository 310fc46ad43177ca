namespace XSharpModel
{
}

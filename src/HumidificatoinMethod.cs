namespace Zentevik.Obtedex.TherapyDataContainers
{
}

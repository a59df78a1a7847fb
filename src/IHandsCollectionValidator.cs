namespace GestorTaldeLio.Models
{
    /// <summary>
    /// Says whether a collection may be kept by the inspector.
    /// </summary>
    public interface IHandsCollectionValidator
    {
        bool ValidateHandsCollection(IHandsCollection handsCollection);
    }
}

using System.Collections.Generic;

namespace GestorTaldeLio.Models
{
    /// <summary>
    /// The record of the collections already uploaded.
    /// </summary>
    public interface IHandsCollectionsRepository
    {
        List<IHandsCollection> GetHandsCollectionHistory();
        void AddUploadedHandsCollection(List<IHandsCollection> handsCollectionList);
        void Save();
    }
}

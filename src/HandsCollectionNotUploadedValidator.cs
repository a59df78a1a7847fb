/*
 * Passes a hand collection only if no entry in the upload history has the same file name.
 */
using System.Collections.Generic;

namespace GestorTaldeLio.Models
{
    public class HandsCollectionNotUploadedValidator : IHandsCollectionValidator
    {
        private IHandsCollectionsRepository handsCollectionRepository;
        private List<IHandsCollection> history;

        public HandsCollectionNotUploadedValidator(IHandsCollectionsRepository repository)
        {
            handsCollectionRepository = repository;
            // History is read once here; with the XML repository this is the repository's own
            // list, so its Save adds later uploads to it too.
            history = handsCollectionRepository.GetHandsCollectionHistory();
        }

        public bool ValidateHandsCollection(IHandsCollection handsCollection)
        {
            // The match is exact and case-sensitive on file name alone; the path is not compared.
            int index = history.FindIndex(hand => hand.FileName() == handsCollection.FileName());
            return (index == -1);
        }
    }
}

/*
 * Filters hand collections through a chain of validators, keeping those that every validator
 * accepts, in their input order.
 */
using System.Collections.Generic;

namespace GestorTaldeLio.Models
{
    public class HandsCollectionsInspector
    {
        private IHandsCollectionValidator[] validators;

        public HandsCollectionsInspector(IHandsCollectionValidator[] validators)
        {
            this.validators = validators;
        }

        public List<IHandsCollection> ExtractValidHands(List<IHandsCollection> handsCollections)
        {
            List<IHandsCollection> validHands = new List<IHandsCollection>();

            foreach (IHandsCollection handsCollection in handsCollections)
            {
                bool valid = true;
                // The valid test in the loop condition stops at the first rejecting validator, so
                // later validators are not called for that collection; an empty array accepts
                // everything.
                for (int index = 0; valid && index < validators.Length; index++)
                {
                    IHandsCollectionValidator validator = validators[index];
                    if (!validator.ValidateHandsCollection(handsCollection))
                    {
                        valid = false;
                    }
                }

                if (valid)
                    validHands.Add(handsCollection);
            }

            return validHands;
        }
    }
}

/*
 * Holds one item per non-null validator, and each item runs its signature check while being
 * constructed. All verification therefore happens when this result is created, and the methods
 * only read the stored flags.
 */
using System.Collections.Generic;

namespace Legal.Security.Crypto
{
    public class LXDSigSignatureVerifyResult
    {
        private List<ItemResult> _items = new List<ItemResult>();

        internal LXDSigSignatureVerifyResult(LXDSigElementValidator[] validators)
        {
            if (validators != null)
            {
                foreach (var v in validators)
                {
                    if (v != null)
                    {
                        _items.Add(new ItemResult(v));
                    }
                }
            }

        }

        /// <summary>
        /// Returns false when there are no items, so a document without signatures never counts as
        /// verified.
        /// </summary>
        public bool VerifyAllSignatureOnly()
        {
            if (_items.Count >= 1)
            {
                foreach (var item in _items)
                {
                    if (!item.IsSuccess)
                    {
                        return false;
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Counts signatures only while all of them pass. Three valid signatures give 3, but a
        /// failing second one returns -1 at once; no items give 0.
        /// </summary>
        public int GetSignatureCount()
        {
            int ret = 0;
            foreach(var item in _items){
                if (item.IsSuccess)
                {
                    ret++;
                }
                else
                {
                    return -1;
                }
            }
            return ret;
        }

        /// <summary>
        /// Returns a copy of the list, so changes to the array don't affect this result.
        /// </summary>
        public ItemResult[] ItemResults
        {
            get
            {
                return _items.ToArray();
            }
        }

        public class ItemResult
        {
            private bool _isSuccess;
            private LXDSigElementValidator _validator;

            public ItemResult(LXDSigElementValidator validator)
            {
                _validator = validator;
                _isSuccess = validator.VerifySignatureOnly();
            }

            public bool IsSuccess
            {
                get { return _isSuccess; }
            }

            public LXDSigElementValidator Validator
            {
                get { return _validator; }
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;

namespace ObnoLia.Core
{
    /// <summary>
    /// One pending message: a sender, comma-separated mobiles and text. Counts starts at 0.
    /// </summary>
    class TStreamBlock
    {
        public TStreamBlock()
        {
            Counts = 0;
        }

        /// <summary>
        /// messag sender
        /// </summary>
        public string Sender { get; set; }

        /// <summary>
        /// recepient mobile
        /// </summary>
        public string Mobiles { get; set; }

        /// <summary>
        /// message text
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// total blocks
        /// </summary>
        public int Counts { get; set; }

    }

    /// <summary>
    /// Queue of message blocks. Counts records how many blocks have been added and is not reduced
    /// by any remove or clear.
    /// </summary>
    internal class TStreamBlocksCollection : IDisposable
    {
        private List<TStreamBlock> blockList;

        /// <summary>
        /// Get blocks count
        /// </summary>
        public int Counts { get; set; }

        public TStreamBlocksCollection()
        {
            blockList = new List<TStreamBlock>();
            Counts = 0;
        }

        /// <summary>
        /// this function add block to list
        /// </summary>
        /// <param name="message"></param>
        public void AddBlock(string sender, string mobiles, string message)
        {
            // create new block
            TStreamBlock newBlock = new TStreamBlock();
            newBlock.Sender = sender;
            newBlock.Mobiles = mobiles;
            newBlock.Message = message;

            // message place
            Counts++;

            // add block in list
            blockList.Add(newBlock);
        }

        /// <summary>
        /// remove a block from list
        /// </summary>
        /// <param name="block"></param>
        /// <returns></returns>
        public bool RemoveBloc(TStreamBlock block)
        {
            return blockList.Remove(block);
        }

        /// <summary>
        /// remove a block from list in setted index
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public bool RemoveBlocAt(int index)
        {
            // An out-of-range index throws ArgumentOutOfRangeException; this method never returns
            // false.
            blockList.RemoveAt(index);
            return true;
        }

        /// <summary>
        /// discard and clear all blocks from list and mandatory clear memory
        /// </summary>
        public void Clear()
        {
            blockList.Clear();
            // TrimExcess on an empty list frees its backing array.
            blockList.TrimExcess();
        }

        /// <summary>
        /// return blocks list
        /// </summary>
        /// <returns></returns>
        public List<TStreamBlock> List()
        {
            // Returns the live list, not a copy, so callers' changes affect this collection.
            return blockList;
        }

        /// <summary>
        /// discard and clear all blocks from list and mandatory clear memory
        /// </summary>
        public void FreeAndClear()
        {
            blockList.ForEach(delegate (TStreamBlock block)
            {
                // This only sets the delegate's local parameter to null and leaves the list
                // unchanged; the Clear call below does the real work.
                block = null;
            });
            Clear();
        }

        public void Dispose()
        {
            Clear();
            // After Dispose every method that touches blockList throws NullReferenceException.
            blockList = null;
        }
    }
}

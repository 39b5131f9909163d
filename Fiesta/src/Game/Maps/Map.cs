/*
 * Holds a map's numeric ID and a string index, each behind a property that reads and writes its
 * backing field directly.
 */
using System;

namespace Fiesta.Game.Maps
{
    public class Map
    {
        private UInt32 _id;
        private String _index;

        public UInt32 ID
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        /// <summary>
        /// Private, so the index can be set and read only from inside Map.
        /// </summary>
        private String Index
        {
            get
            {
                return _index;
            }
            set
            {
                _index = value;
            }
        }

        public Map()
        {

        }


    }
}

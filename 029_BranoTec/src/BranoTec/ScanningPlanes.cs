/*
 * Stores a profile type string and two groups of integer settings: front, middle and back under
 * Front, and top, middle and bottom under Top. All six integers start at 1 and the profile type
 * starts empty, so a new instance has a complete set of values before anything is assigned.
 */
namespace BranoTec
{
    public class ScanningPlanes
    {
        
        public string profileType
        {
            get;
            set;
        }

        public _Front Front
        {
            get;
            set;
        }

        public _Top Top
        {
            get;
            set;
        }

        public ScanningPlanes()
        {
            // Starts as an empty string, not null, so string members can be called on it before it
            // is set.
            this.profileType = "";
            this.Front = new _Front();
            this.Top = new _Top();


        }

        public class _Front
        {

            public int front
            {
                get;
                set;
            }

            public int middle
            {
                get;
                set;
            }

            public int back
            {
                get;
                set;
            }

            /// <summary>
            /// All three values default to 1 until a caller changes them.
            /// </summary>
            public _Front()
            {
                this.front = 1;
                this.middle = 1;
                this.back = 1;
            }
        }

        public class _Top
        {
            public int top
            {
                get;
                set;
            }

            public int middle
            {
                get;
                set;
            }

            public int bottom
            {
                get;
                set;
            }

            public _Top()
            {
                // These defaults match those of _Front, so all six values start at 1.
                this.top = 1;
                this.middle = 1;
                this.bottom = 1;
            }

        }
    }
}

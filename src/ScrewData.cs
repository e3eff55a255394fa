/*
 * Holds five text values describing one screw size, set once by the constructor and read back
 * through get-only properties. The values are stored and returned as given, with no parsing or
 * checks.
 */
namespace TappingData
{
    public class ScrewData
    {
        /// <summary>
        /// The constructor is the only place that assigns these private fields, so an instance
        /// cannot change after it is built.
        /// </summary>
        private string _size;
        private string _thread_pitch;
        private string _minor_diameter;
        private string _tapping_drill;
        private string _clearance;

        /// <summary>
        /// Each argument is stored unchecked, so null or empty strings are kept as passed.
        /// </summary>
        public ScrewData(string size , string thread_pitch, string minor_diameter, string tapping_drill, string clearance)
        {
            this._size = size;
            this._thread_pitch = thread_pitch;
            this._minor_diameter = minor_diameter;
            this._tapping_drill = tapping_drill;
            this._clearance = clearance;
        }

        public string Size
        {
            get
            {
                return this._size;
            }
        }

        public string Thread_Pitch
        {
            get
            {
                return this._thread_pitch;
            }
        }

        public string Minor_Diameter
        {
            get
            {
                return this._minor_diameter;
            }
        }
        
        /// <summary>
        /// Returns the value passed as tapping_drill.
        /// </summary>
        public string Tapping_Drill
        {
            get
            {
                return this._tapping_drill;
            }
        }

        /// <summary>
        /// Like the other properties, returns the stored string unchanged.
        /// </summary>
        public string Clearance
        {
            get
            {
                return this._clearance;
            }
        }
    }
}

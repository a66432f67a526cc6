/*
 * Stores modules by slot number in a dictionary, so slots never set, or outside the chassis, read
 * as null instead of throwing. LastIndex tracks the highest slot number ever written, and stays -1
 * until the first write.
 */
using System;
using System.Collections.Generic;

namespace Agilent.Autobot.Lib
{
    /// <summary>
    /// This class represents the slots of a PXI chassis.
    /// </summary>
    public class VirtualSlot
    {
        protected const int DEFAULT_SLOT_SIZE = 18;
        protected Dictionary<int, VirtualModule> _slots;
        protected int _lastIndex = -1;
        public VirtualSlot()
        {
            _slots = new Dictionary<int, VirtualModule>( DEFAULT_SLOT_SIZE );
        }

        public int LastIndex
        {
            get
            {
                return _lastIndex;
            }
        } 

        public VirtualModule this[int index]
        {
            // Any lookup failure, including a missing key, becomes null;
            // VirtualChassis.IdentifyDevices relies on this when it reads beyond slot 18.
            get
            {
                try
                {
                    return _slots[index];
                }
                catch (Exception )
                {
                    return null;
                }
            }
            set
            {
                _slots[index] = value;
                if( index > _lastIndex )
                {
                    _lastIndex = index;
                }
            }
        }
    }
}

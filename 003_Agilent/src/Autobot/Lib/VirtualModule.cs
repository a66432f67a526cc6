/*
 * Holds the identity of one instrument module: its address string, its manufacturer and model each
 * as a numeric code and a name, and its chassis and slot position. The constructor fixes all seven
 * values and the get-only properties expose them, so callers can read but never change them, while
 * subclasses can still reach the protected fields.
 */
using System;
using System.Management;

namespace Agilent.Autobot.Lib
{
    public class VirtualModule
    {
        protected string _deviceAddress;
        protected Int16 _manufacturerId;
        protected string _manufacturerName;
        protected Int16 _modelCode;
        protected string _modelName;
        protected Int16 _chassisNumber;
        protected Int16 _slotNumber;

        /// <summary>
        /// Stores each argument exactly as given, with no checks, so null strings or any Int16
        /// values pass straight through to the properties.
        /// </summary>
        public VirtualModule(string deviceAddress, string manufacturerName, Int16 manufacturerId, string modelName, Int16 modelCode, Int16 chassisNumber, Int16 slotNumber)
        {
            _deviceAddress = deviceAddress;
            _manufacturerId = manufacturerId;
            _manufacturerName = manufacturerName;
            _modelCode = modelCode;
            _modelName = modelName;
            _chassisNumber = chassisNumber;
            _slotNumber = slotNumber;
        }

        public string deviceAddress
        {
            get { return _deviceAddress; }
        }

        public Int16 manufacturerId
        {
            get { return _manufacturerId; }
        }

        public string manufacturerName
        {
            get { return _manufacturerName; }
        }

        public Int16 modelCode
        {
            get { return _modelCode; }
        }

        public string modelName
        {
            get { return _modelName; }
        }

        public Int16 chassisNumber
        {
            get { return _chassisNumber; }
        }

        public Int16 slotNumber
        {
            get { return _slotNumber; }
        }

    }
}

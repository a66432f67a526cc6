// Stand-in for what every instrument driver here shares: the session on a resource, the error
// queue and the self test. The drivers and their hardware can't be had on these machines, so
// each stand-in keeps its settings in memory and prints one line to standard output for each
// operation that reaches the instrument.
using System;
using Ivi.Driver.Interop;

namespace Agilent.Stubs
{
    public abstract class Instrument : IIviDriverUtility
    {
        private readonly string model;
        private string resource;
        private bool initialized;

        protected Instrument(string model)
        {
            this.model = model;
        }

        public IIviDriverUtility Utility
        {
            get { return this; }
        }

        public bool Initialized
        {
            get { return initialized; }
        }

        public string ResourceName
        {
            get { return resource; }
        }

        /// <summary>
        /// Refuses an empty resource name, as a driver that finds no instrument there does.
        /// </summary>
        public void Initialize(string ResourceName, bool IdQuery, bool Reset, string OptionString)
        {
            if (string.IsNullOrEmpty(ResourceName))
            {
                throw new ArgumentException(model + ": no instrument at resource \"\"");
            }
            resource = ResourceName;
            initialized = true;
            Print("session opened (id query {0}, reset {1}, options \"{2}\")", IdQuery, Reset, OptionString);
        }

        public void Close()
        {
            RequireSession();
            Print("session closed");
            initialized = false;
        }

        /// <summary>
        /// A refused call throws rather than queues, so the queue is always empty.
        /// </summary>
        public void ErrorQuery(ref int ErrorCode, ref string ErrorMessage)
        {
            ErrorCode = 0;
            ErrorMessage = "No error";
        }

        public void SelfTest(ref int TestResult, ref string TestMessage)
        {
            RequireSession();
            TestResult = 0;
            TestMessage = "Self test passed";
            Print("self test: {0}", TestMessage);
        }

        protected void RequireSession()
        {
            if (!initialized)
            {
                throw new InvalidOperationException(model + ": no session is open");
            }
        }

        protected void Print(string format, params object[] args)
        {
            Console.WriteLine("{0} {1}: {2}", model, resource, string.Format(format, args));
        }
    }
}

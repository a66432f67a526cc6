/*
 * Collects log text and a pass flag for a sequence of checks: the flag starts true and
 * MarkAsFailed can only clear it, while Append returns the logger so calls can be chained.
 */
using System.Text;

namespace Agilent.Autobot.Lib
{
    public class ResponseLogger
    {
        private StringBuilder log;
        private bool passed;

        public ResponseLogger()
        {
            log = new StringBuilder();
            passed = true;
        }
        public bool Passed { get { return passed; } }
        public string Log { get { return log.ToString(); } }
        public ResponseLogger Append(string input) { log.Append(input); return this; }
        public void MarkAsFailed() { passed = false; }

        /// <summary>
        /// Copies the current text and flag into an independent logger.
        /// </summary>
        public ResponseLogger Clone()
        {
            ResponseLogger rl = new ResponseLogger();
            rl.log.Append(this.log.ToString());
            rl.passed = this.passed;
            return rl;
        }
    }
}

/*
 * Parses a dotted version string into unsigned numbers and compares versions number by number from
 * the left, so "1.10" ranks above "1.9". When one version is a prefix of the other, the longer one
 * ranks higher, and == also needs equal length, so "1.2" and "1.2.0" are unequal.
 */
using System;

namespace Agilent.Autobot.Lib.Prereq {

    public class Version {

        private uint[] version;

        /// <summary>
        /// Kept as given, so VersionString returns the text unchanged even when two strings compare
        /// equal.
        /// </summary>
        private string versionString;

        public Version(string versionString) {
            this.versionString = versionString;
            string[] versionNumbers = versionString.Split(new char[] { '.' });
            version = new uint[versionNumbers.Length];
            for (int i = 0; i < versionNumbers.Length; i++) {
                // An empty part, as in "1..2", or a non-numeric part makes Convert throw.
                version[i] = Convert.ToUInt32(versionNumbers[i]);
            }
        }

        public string VersionString {
            get { return versionString; }
        }


        /// <summary>
        /// Example: "1.2.1" against "1.2" ties on both shared numbers, then length 3 &gt; 2 gives
        /// true. Null operands are not handled here.
        /// </summary>
        public static bool operator >(Version a, Version b) {
            int min = Math.Min(a.version.Length, b.version.Length);
            for (int i = 0; i < min; i++) {
                if (a.version[i] > b.version[i]) {
                    return true;
                }
                if (a.version[i] < b.version[i]) {
                    return false;
                }
            }
            return (a.version.Length > b.version.Length);
        }

        public static bool operator <(Version a, Version b) {
            return (b > a);
        }

        public static bool operator ==(Version a, Version b) {
            // The casts to object make these reference tests rather than recursive calls to this
            // operator.
            if ((object)a == null && (object)b == null) {
                return true;
            }
            if ((object)a == null || (object)b == null) {
                return false;
            }
            if (a.version.Length == b.version.Length) {
                for (int i = 0; i < a.version.Length; i++) {
                    if (a.version[i] != b.version[i]) {
                        return false;
                    }
                }
                return true;
            } else return false;
        }

        public static bool operator !=(Version a, Version b) {
            return !(a == b);
        }

        public static bool operator >=(Version a, Version b) {
            int min = Math.Min(a.version.Length, b.version.Length);
            for (int i = 0; i < min; i++) {
                if (a.version[i] > b.version[i]) {
                    return true;
                }
                if (a.version[i] < b.version[i]) {
                    return false;
                }
            }
            // This is the same walk as >, except equal length counts as true, so "1.2" >= "1.2"
            // holds.
            return (a.version.Length >= b.version.Length);
        }

        public static bool operator <=(Version a, Version b) {
            return (b >= a);
        }

        public override bool Equals(object obj) {
            if (obj is Version) {
                return this == (Version)obj;
            } else return false;
        }

        public override int GetHashCode() {
            // Hashes the numbers that == compares, so "1.02" and "1.2" hash alike.
            return string.Join(".", version).GetHashCode() + 32890;
        }
    }
}

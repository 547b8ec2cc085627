/*
 * Pairs the client's parsed version with an 8-byte crypto key and an optional migration delegate
 * that rewrites pending actions saved under an older client version.
 */
using System;
using System.Text;
using System.Collections.Generic;

namespace Dalrovik.Guts.Beast
{
    public sealed class ClientVersion
    {
        private Version version;
        private byte[] key;
        private MigrationDelegate migration;

		public ClientVersion(string version, string cryptoKey)
			: this(version, cryptoKey, null)
		{
		}
		
		public ClientVersion(string version, string cryptoKey,
			MigrationDelegate migration)
		{
			this.migration = migration;
			this.version = parseVersion(version);

			// The key length is counted in UTF-8 bytes. An 8-character ASCII string passes, while
			// one containing a multi-byte character can fall outside 8 bytes.
			byte[] keyBytes = ASCIIEncoding.UTF8.GetBytes(cryptoKey);
			if (keyBytes.Length != 8)
			{
				throw new ArgumentException("bad crypto key");
			}

			this.key = keyBytes;
		}
		
		public Version Version
		{
		  get { return this.version; }
		}
		
		public byte[] CryptoKey
		{
		  get { return key; }
		}
		
		public bool IsNoOpMigration
		{
			get { return migration == null; }
		}
		
		/// <summary>
		/// Without a migration, the same list is returned unchanged.
		/// </summary>
		public List<Action> MigratePendingActions(ClientVersion fromVersion, List<Action> pendingActions)
		{
			if (migration != null)
			{
				return migration( fromVersion, pendingActions);
			}
			return pendingActions;
		}
		
		/// <summary>
		/// Turns the parse errors of System.Version into an ArgumentException naming "version". For
		/// example, "0.1.0" parses to major 0, minor 1, build 0, while "1.x" throws.
		/// </summary>
		private static Version parseVersion(string version)
		{
			try
			{
				return new Version(version);
			}
			catch (ArgumentNullException) {
				throw new ArgumentException(string.Format("could not parse version {0}", version), "version");
			}
			catch (ArgumentOutOfRangeException) {
				throw new ArgumentException(string.Format("could not parse version {0}", version), "version");
			}
			catch (FormatException) {
				throw new ArgumentException(string.Format("could not parse version {0}", version), "version");
			}
			catch (OverflowException) {
				throw new ArgumentException(string.Format("could not parse version {0}", version), "version");
			}
		}

		public override string ToString()
		{
			return string.Format("ClientVersion({0})", version);
		}
    }
}

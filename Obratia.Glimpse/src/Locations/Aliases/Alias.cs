/*
 * Defines the alias kinds that the location code maps onto a "::Name" prefix, and converts them to
 * and from AliasWrapper. Wrap fills exactly one wrapper slot. For the network and cloud kinds,
 * Wrap stores a "...Encrypted" subclass instead of the plain alias, and the subclasses shown here
 * keep credentials only as Encryption.Encrypt output. AliasWrapper.Unwrap reverses the step and
 * decrypts back into a plain alias. NetworkAlias also connects its share through the Windows
 * mpr.dll functions the first time Authenticate succeeds for a path, and records that path in a
 * set shared by every instance.
 */
using System.Runtime.InteropServices;

namespace Obratia.Glimpse.Locations.Aliases {
    /// <summary>
    /// Every construction assigns a fresh Guid to Id. The conversion methods below copy Id
    /// explicitly so that an alias keeps its identity through Wrap and Unwrap.
    /// </summary>
    public abstract class Alias {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string Path { get; set; }
        public bool Hidden { get; set; }
        public bool BackgroundCaching { get; set; }
        /// <summary>
        /// New aliases start at 2. Only the GenericS3 and network conversions below copy this value
        /// across.
        /// </summary>
        public int CacheExpiration { get; set; } = 2;
        /// <summary>
        /// Prefixes the name with "::", so Name "Foo" gives "::Foo".
        /// </summary>
        public string BaseName => "::" + Name;
        /// <summary>
        /// Drops one trailing separator: "C:\data\" gives "C:\data", and "C:\data" is returned
        /// unchanged.
        /// </summary>
        public string BasePath => System.IO.Path.EndsInDirectorySeparator(Path) ? Path[..^1] : Path;
        public abstract AliasType Type { get; }

        public Alias() {
            Id = Guid.NewGuid();
        }

        /// <summary>
        /// Each concrete kind matches its own arm. An Encrypted subclass instance would match its
        /// base kind's arm, because the pattern tests the type with "is". Any other type throws
        /// ArgumentOutOfRangeException, and the message names the runtime type. Physical and WebDAV
        /// aliases are stored as they are; every other arm goes through its From... converter,
        /// which encrypts.
        /// </summary>
        public static AliasWrapper Wrap(Alias alias) {
            return alias switch {
                PhysicalAlias physicalAlias => new AliasWrapper {
                    PhysicalAlias = physicalAlias
                },
                S3BucketAlias s3BucketAlias => new AliasWrapper {
                    S3BucketAlias = S3BucketAliasEncrypted.FromS3BucketAlias(s3BucketAlias)
                },
                GenericS3Alias genericS3Alias => new AliasWrapper {
                    GenericS3Alias = GenericS3AliasEncrypted.FromGenericS3Alias(genericS3Alias)
                },
                GoogleCloudBucketAlias googleCloudBucketAlias => new AliasWrapper {
                    GoogleCloudBucketAlias = GoogleCloudBucketAliasEncrypted.FromGoogleCloudBucketAlias(googleCloudBucketAlias)
                },
                AzureContainerAlias azureContainerAlias => new AliasWrapper {
                    AzureContainerAlias = AzureContainerAliasEncrypted.FromAzureContainerAlias(azureContainerAlias)
                },
                NetworkAlias networkAlias => new AliasWrapper {
                    NetworkAlias = NetworkAliasEncrypted.FromNetworkAlias(networkAlias)
                },
                WebDAVAlias webDAVAlias => new AliasWrapper {
                    WebDAVAlias = webDAVAlias
                },
                _ => throw new ArgumentOutOfRangeException(nameof(alias), alias, $"Failed to wrap alias of unknown type: {alias.GetType().Name}.")
            };
        }

        /// <summary>
        /// Takes the first segment, splitting on both '/' and '\', then strips every "::". For
        /// example, "::Foo/sub\file.txt" gives "Foo", and an empty path gives an empty name.
        /// </summary>
        public static string GetAliasName(string path) {
            return path.Split('/', '\\')[0].Replace("::", string.Empty);
        }

        /// <summary>
        /// Does nothing by default; NetworkAlias overrides it. SetAliases calls it on each alias
        /// before registering that alias.
        /// </summary>
        public virtual void Authenticate() { }
    }

    /// <summary>
    /// Shared base of the S3 bucket, generic S3, Google Cloud bucket and Azure container aliases.
    /// It adds no members.
    /// </summary>
    public abstract class PreloadableAlias : Alias;

    /// <summary>
    /// Has one nullable slot per alias kind. Wrap sets exactly one of them, and Unwrap reads the
    /// first slot that is set.
    /// </summary>
    public class AliasWrapper {
        public PhysicalAlias? PhysicalAlias { get; set; }
        public NetworkAliasEncrypted? NetworkAlias { get; set; }
        public S3BucketAliasEncrypted? S3BucketAlias { get; set; }
        public GenericS3AliasEncrypted? GenericS3Alias { get; set; }
        public GoogleCloudBucketAliasEncrypted? GoogleCloudBucketAlias { get; set; }
        public AzureContainerAliasEncrypted? AzureContainerAlias { get; set; }
        public WebDAVAlias? WebDAVAlias { get; set; }

        /// <summary>
        /// Tests the slots in the order Physical, Network, S3Bucket, GenericS3, GoogleCloudBucket,
        /// AzureContainer, WebDAV, so the first non-null slot wins if several are set. A null
        /// wrapper matches none of the property patterns. Like a wrapper with every slot empty, it
        /// falls to the last arm and throws ArgumentOutOfRangeException.
        /// </summary>
        public static Alias Unwrap(AliasWrapper? aliasWrapper) {
            return aliasWrapper switch {
                { PhysicalAlias: not null } withPhysicalAlias => withPhysicalAlias.PhysicalAlias,
                { NetworkAlias: not null } withNetworkAlias => NetworkAliasEncrypted.ToNetworkAlias(withNetworkAlias.NetworkAlias),
                { S3BucketAlias: not null } withS3BucketAlias => S3BucketAliasEncrypted.ToS3BucketAlias(withS3BucketAlias.S3BucketAlias),
                { GenericS3Alias: not null } withGenericS3Alias => GenericS3AliasEncrypted.ToGenericS3Alias(withGenericS3Alias.GenericS3Alias),
                { GoogleCloudBucketAlias: not null } withGoogleCloudBucketAlias => GoogleCloudBucketAliasEncrypted.ToGoogleCloudBucketAlias(withGoogleCloudBucketAlias.GoogleCloudBucketAlias),
                { AzureContainerAlias: not null } withAzureContainerAlias => AzureContainerAliasEncrypted.ToAzureContainerAlias(withAzureContainerAlias.AzureContainerAlias),
                { WebDAVAlias: not null } withWebDAVAlias => withWebDAVAlias.WebDAVAlias,
                _ => throw new ArgumentOutOfRangeException(nameof(aliasWrapper), aliasWrapper, "Failed to unwrap alias.")
            };
        }
    }

    public class AzureContainerAlias : PreloadableAlias {
        public override AliasType Type => AliasType.AzureContainer;
        public string? Delimiter { get; set; }
        public string Container { get; set; }
        public string ConnectionString { get; set; }
        /// <summary>
        /// Parses ConnectionString again on every read. Parse errors go to a callback that does
        /// nothing, so a malformed or empty string simply yields null.
        /// </summary>
        public IDictionary<string, string>? ParsedConnectionStringParams => ParseStringIntoSettings(ConnectionString, _ => {});
        /// <summary>
        /// Is null whenever parsing yields null, and the key lookup ignores case. If the settings
        /// parse but have no AccountName entry, the dictionary indexer throws KeyNotFoundException.
        /// </summary>
        public string? AccountName => ParsedConnectionStringParams?["AccountName"];

        /// <summary>
        /// Turns "k1=v1;k2=v2" into a case-insensitive dictionary, and reports the first problem
        /// through the error callback before returning null. For example,
        /// "AccountName=acct;AccountKey=abc==;" gives AccountName→acct and AccountKey→abc==. A null
        /// or whitespace string returns null without calling the callback.
        /// </summary>
        private static IDictionary<string, string>? ParseStringIntoSettings(string? connectionString, Action<string> error) {
            if (string.IsNullOrWhiteSpace(connectionString)) {
                return null;
            }

            var settingsDictionary = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

            // RemoveEmptyEntries lets a trailing ';' or a doubled ';;' pass without producing an
            // empty pair.
            var settings = connectionString.Split(';', StringSplitOptions.RemoveEmptyEntries);
            foreach (var pair in settings) {
                // Splitting into at most two parts keeps any later '=' in the value. This is what
                // preserves base64 padding such as "abc==".
                var keyValue = pair.Split('=', 2);
                // A segment with no '=' (for example "AccountName") makes the whole string
                // invalid, not just that segment.
                if (keyValue.Length != 2) {
                    error("Settings must be of the form \"name=value\".");
                    return null;
                }
                // The dictionary ignores case, so "a=1;A=2" counts as a duplicate and the whole
                // parse returns null.
                if (settingsDictionary.ContainsKey(keyValue[0])) {
                    error(string.Format(System.Globalization.CultureInfo.InvariantCulture, "Duplicate setting '{0}' found.", keyValue[0]));
                    return null;
                }
                settingsDictionary.Add(keyValue[0], keyValue[1]);
            }

            return settingsDictionary;
        }
    }

    /// <summary>
    /// The private "new" ConnectionString hides the inherited one inside this class, so the static
    /// converters here bind to it. Assigning it encrypts into ConnectionStringEncrypted, and
    /// reading it decrypts. A null, empty or whitespace value is stored as null. The inherited
    /// public ConnectionString of an encrypted instance is left unset by these converters.
    /// </summary>
    public class AzureContainerAliasEncrypted : AzureContainerAlias {
        private new string? ConnectionString {
            get => !string.IsNullOrWhiteSpace(ConnectionStringEncrypted) ? Encryption.Decrypt(ConnectionStringEncrypted) : null;
            set => ConnectionStringEncrypted = string.IsNullOrWhiteSpace(value) ? null : Encryption.Encrypt(value);
        }
        
        public string? ConnectionStringEncrypted { get; set; }
        
        /// <summary>
        /// Reading ConnectionString here goes through the decrypting private property. The returned
        /// plain alias therefore holds the clear connection string, or null when nothing was
        /// stored.
        /// </summary>
        public static AzureContainerAlias ToAzureContainerAlias(AzureContainerAliasEncrypted azureContainerAliasEncrypted) {
            return new AzureContainerAlias {
                Id = azureContainerAliasEncrypted.Id,
                Name = azureContainerAliasEncrypted.Name,
                Path = azureContainerAliasEncrypted.Path,
                Delimiter = azureContainerAliasEncrypted.Delimiter,
                Container = azureContainerAliasEncrypted.Container,
                ConnectionString = azureContainerAliasEncrypted.ConnectionString,
                Hidden = azureContainerAliasEncrypted.Hidden
            };
        }

        /// <summary>
        /// A null input gives null. Assigning ConnectionString in the initializer runs the
        /// encrypting setter.
        /// </summary>
        public static AzureContainerAliasEncrypted? FromAzureContainerAlias(AzureContainerAlias? azureContainerAlias) {
            return azureContainerAlias == null ? null : new AzureContainerAliasEncrypted {
                Id = azureContainerAlias.Id,
                Name = azureContainerAlias.Name,
                Path = azureContainerAlias.Path,
                Delimiter = azureContainerAlias.Delimiter,
                Container = azureContainerAlias.Container,
                ConnectionString = azureContainerAlias.ConnectionString,
                Hidden = azureContainerAlias.Hidden
            };
        }
    }

    /// <summary>
    /// Only the two keys get encrypted storage in the subclass below. Bucket and ServiceUrl are
    /// copied as plain text.
    /// </summary>
    public class GenericS3Alias : PreloadableAlias {
        public override AliasType Type => AliasType.GenericS3;
        public string? Delimiter { get; set; }
        public string? AccessKey { get; set; }
        public string? SecretAccessKey { get; set; }
        public string Bucket { get; set; }
        public string ServiceUrl { get; set; }
    }

    /// <summary>
    /// Applies the same hide-and-encrypt pattern as the Azure variant, but to two secrets. Each
    /// secret has its own Encrypted property, and whitespace-only values are stored as null.
    /// </summary>
    public class GenericS3AliasEncrypted : GenericS3Alias {
        private new string? AccessKey {
            get => !string.IsNullOrWhiteSpace(AccessKeyEncrypted) ? Encryption.Decrypt(AccessKeyEncrypted) : null;
            set => AccessKeyEncrypted = string.IsNullOrWhiteSpace(value) ? null : Encryption.Encrypt(value);
        }

        public string? AccessKeyEncrypted { get; set; }

        private new string? SecretAccessKey {
            get => !string.IsNullOrWhiteSpace(SecretAccessKeyEncrypted) ? Encryption.Decrypt(SecretAccessKeyEncrypted) : null;
            set => SecretAccessKeyEncrypted = string.IsNullOrWhiteSpace(value) ? null : Encryption.Encrypt(value);
        }
        public string? SecretAccessKeyEncrypted { get; set; }

        /// <summary>
        /// Decrypts both keys through the private properties. Unlike the Azure and Google
        /// converters, it also carries CacheExpiration and BackgroundCaching across.
        /// </summary>
        public static GenericS3Alias ToGenericS3Alias(GenericS3AliasEncrypted genericS3AliasEncrypted) {
            return new GenericS3Alias {
                Id = genericS3AliasEncrypted.Id,
                Name = genericS3AliasEncrypted.Name,
                Path = genericS3AliasEncrypted.Path,
                Delimiter = genericS3AliasEncrypted.Delimiter,
                Bucket = genericS3AliasEncrypted.Bucket,
                AccessKey = genericS3AliasEncrypted.AccessKey,
                SecretAccessKey = genericS3AliasEncrypted.SecretAccessKey,
                ServiceUrl = genericS3AliasEncrypted.ServiceUrl,
                Hidden = genericS3AliasEncrypted.Hidden,
                CacheExpiration = genericS3AliasEncrypted.CacheExpiration,
                BackgroundCaching = genericS3AliasEncrypted.BackgroundCaching
            };
        }

        /// <summary>
        /// A null input gives null. Each key assignment encrypts on the way in.
        /// </summary>
        public static GenericS3AliasEncrypted? FromGenericS3Alias(GenericS3Alias? genericS3Alias) {
            return genericS3Alias == null ? null : new GenericS3AliasEncrypted {
                Id = genericS3Alias.Id,
                Name = genericS3Alias.Name,
                Path = genericS3Alias.Path,
                Delimiter = genericS3Alias.Delimiter,
                Bucket = genericS3Alias.Bucket,
                AccessKey = genericS3Alias.AccessKey,
                SecretAccessKey = genericS3Alias.SecretAccessKey,
                ServiceUrl = genericS3Alias.ServiceUrl,
                Hidden = genericS3Alias.Hidden,
                CacheExpiration = genericS3Alias.CacheExpiration,
                BackgroundCaching = genericS3Alias.BackgroundCaching
            };
        }
    }

    public class GoogleCloudBucketAlias : PreloadableAlias {
        public override AliasType Type => AliasType.GoogleCloudBucket;
        public string? Delimiter { get; set; }
        public string Bucket { get; set; }
        public string ConnectionString { get; set; }
    }

    /// <summary>
    /// Holds the Google connection string only as ConnectionStringEncrypted. It uses the same
    /// private hiding property as the Azure variant.
    /// </summary>
    public class GoogleCloudBucketAliasEncrypted : GoogleCloudBucketAlias {
        private new string? ConnectionString {
            get => !string.IsNullOrWhiteSpace(ConnectionStringEncrypted) ? Encryption.Decrypt(ConnectionStringEncrypted) : null;
            set => ConnectionStringEncrypted = string.IsNullOrWhiteSpace(value) ? null : Encryption.Encrypt(value);
        }
        
        public string? ConnectionStringEncrypted { get; set; }

        /// <summary>
        /// Returns a plain alias whose ConnectionString has been decrypted.
        /// </summary>
        public static GoogleCloudBucketAlias ToGoogleCloudBucketAlias(GoogleCloudBucketAliasEncrypted googleCloudBucketAliasEncrypted) {
            return new GoogleCloudBucketAlias {
                Id = googleCloudBucketAliasEncrypted.Id,
                Name = googleCloudBucketAliasEncrypted.Name,
                Path = googleCloudBucketAliasEncrypted.Path,
                Delimiter = googleCloudBucketAliasEncrypted.Delimiter,
                Bucket = googleCloudBucketAliasEncrypted.Bucket,
                ConnectionString = googleCloudBucketAliasEncrypted.ConnectionString,
                Hidden = googleCloudBucketAliasEncrypted.Hidden
            };
        }

        /// <summary>
        /// A null input gives null. The connection string is encrypted by the initializer.
        /// </summary>
        public static GoogleCloudBucketAliasEncrypted? FromGoogleCloudBucketAlias(GoogleCloudBucketAlias? googleCloudBucketAlias) {
            return googleCloudBucketAlias == null ? null : new GoogleCloudBucketAliasEncrypted {
                Id = googleCloudBucketAlias.Id,
                Name = googleCloudBucketAlias.Name,
                Path = googleCloudBucketAlias.Path,
                Delimiter = googleCloudBucketAlias.Delimiter,
                Bucket = googleCloudBucketAlias.Bucket,
                ConnectionString = googleCloudBucketAlias.ConnectionString,
                Hidden = googleCloudBucketAlias.Hidden
            };
        }
    }

    /// <summary>
    /// The share is reached through Path, and Username and Password are used only by Authenticate.
    /// </summary>
    public class NetworkAlias : Alias {
        /// <summary>
        /// Win32 result codes that Connect compares with the return value of WNetAddConnection2.
        /// </summary>
        private static readonly int ERROR_BAD_NET_NAME             = 67;
        private static readonly int ERROR_INVALID_PASSWORD         = 86;
        private static readonly int ERROR_LOGON_FAILURE            = 1326;
        private static readonly int ERROR_SESSION_CREDENTIAL_CONFLICT = 1219;

        /// <summary>
        /// Two backslashes, the prefix of a UNC path such as \\server\share.
        /// </summary>
        public const string NetworkStart = @"\\";

        public override AliasType Type => AliasType.Network;
        public string? Username { get; set; }
        public string? Password { get; set; }

        /// <summary>
        /// These imports exist only on Windows, which is why Authenticate checks the OS before
        /// calling Connect.
        /// </summary>
        [DllImport("mpr.dll", EntryPoint = "WNetAddConnection2")]
        private static extern int WNetAddConnection2(NetResource netResource, string password, string username, int flags);

        [DllImport("mpr.dll", EntryPoint = "WNetCancelConnection2")]
        private static extern int WNetCancelConnection2(string name, int flags, bool force);

        /// <summary>
        /// Builds a disk-share NetResource with trailing backslashes trimmed ("\\srv\share\"
        /// becomes "\\srv\share"). It drops any existing connection and then adds a new one with
        /// the given credentials. Known failure codes become specific IOException messages, and
        /// every other non-zero code becomes a generic IOException.
        /// </summary>
        private static void Connect(string path, string username, string password) {
            var  netResource = new NetResource {
                Scope        = ResourceScope.GlobalNetwork,
                ResourceType = ResourceType.Disk,
                DisplayType  = ResourceDisplaytype.Share,
                RemoteName   = path.TrimEnd('\\')
            };

            // Forces off any existing connection to the same path and ignores the result, so a
            // path that was never connected is not an error here.
            WNetCancelConnection2(path, 0, true);

            // Zero flags and no local name.
            var result = WNetAddConnection2(netResource, password, username, 0);

            /* 67:  The network name cannot be found.
             * 86:  Password invalid.
             * 1326 = Username and/or password invalid
             */
            if (result != 0 && result != ERROR_SESSION_CREDENTIAL_CONFLICT /* ignore credential conflict with existing subdirectories */) {

                // Code 1219 never reaches this point because the outer condition treats it as
                // success.
                if (result == ERROR_BAD_NET_NAME) {
                    throw new IOException("The network name cannot be found.");
                }

                if (result == ERROR_INVALID_PASSWORD || result == ERROR_LOGON_FAILURE) {
                    throw new IOException("The specified username or password is not valid.");
                }

                throw new IOException("Unable to connect to the remote path.");
            }
        }

        /// <summary>
        /// Static, so it is shared by every NetworkAlias in the process and only grows. Paths use
        /// the default ordinal comparer, so "\\SRV\share" and "\\srv\share" count as different
        /// paths.
        /// </summary>
        private static readonly HashSet<string> AuthenticatedPaths = [];

        /// <summary>
        /// Runs at most once per successful path. It returns early when the path is already
        /// recorded or Username is null or empty.
        /// </summary>
        public override void Authenticate() {
            if (AuthenticatedPaths.Contains(Path) || string.IsNullOrEmpty(Username)) {
                return;
            }
            try {
                // On other platforms nothing is connected, but the path is still recorded. Later
                // calls then return immediately.
                if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows)) {
                    Connect(Path, Username, Password);
                }
                // This line runs only if Connect did not throw. On an exception the path stays
                // unrecorded, so the next call tries again, and the exception itself is discarded.
                AuthenticatedPaths.Add(Path);
            } catch (Exception) {
                // ignored
            }
        }

        /// <summary>
        /// These values are copied into NetResource and read by native code, so their numbers must
        /// stay as declared. Connected is 1, so GlobalNetwork is 2.
        /// </summary>
        private enum ResourceScope {
            // ReSharper disable once UnusedMember.Local
            Connected = 1, // ReSharper disable once UnusedMember.Local
            GlobalNetwork,
            // ReSharper disable once UnusedMember.Local
            Remembered, // ReSharper disable once UnusedMember.Local
            Recent, // ReSharper disable once UnusedMember.Local
            Context
        }

        /// <summary>
        /// Disk is 1, the value Connect sends.
        /// </summary>
        private enum ResourceType {
            // ReSharper disable once UnusedMember.Local
            Any = 0, // ReSharper disable once UnusedMember.Local
            Disk = 1, // ReSharper disable once UnusedMember.Local
            Print = 2, // ReSharper disable once UnusedMember.Local
            Reserved = 8
        }

        /// <summary>
        /// Counting from Generic = 0, Share is 3, the value Connect sends.
        /// </summary>
        private enum ResourceDisplaytype {
            // ReSharper disable once UnusedMember.Local
            Generic = 0, // ReSharper disable once UnusedMember.Local
            Domain, // ReSharper disable once UnusedMember.Local
            Server, // ReSharper disable once UnusedMember.Local
            Share, // ReSharper disable once UnusedMember.Local
            File, // ReSharper disable once UnusedMember.Local
            Group, // ReSharper disable once UnusedMember.Local
            Network, // ReSharper disable once UnusedMember.Local
            Root, // ReSharper disable once UnusedMember.Local
            Shareadmin, // ReSharper disable once UnusedMember.Local
            Directory, // ReSharper disable once UnusedMember.Local
            Tree, // ReSharper disable once UnusedMember.Local
            Ndscontainer
        }

        public enum ResourceDescription {
            // ReSharper disable once UnusedMember.Local
            Video = 1,
            // ReSharper disable once UnusedMember.Local
            Audio,
            // ReSharper disable once UnusedMember.Local
            Image,
            // ReSharper disable once UnusedMember.Local
            Playlist
        }

        /// <summary>
        /// The sequential layout makes the field order match the native structure, so reordering or
        /// inserting fields changes what mpr.dll reads. Usage stays 0 because Connect never sets
        /// it.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private class NetResource {
            public ResourceScope       Scope;
            public ResourceType        ResourceType;
            public ResourceDisplaytype DisplayType;
            public int                 Usage;
            // ReSharper disable once MemberHidesStaticFromOuterClass
            public string?             LocalName;
            public string              RemoteName;
            public string?             Comment;
            public string?             Provider;
        }
    }

    /// <summary>
    /// Username is treated as empty when it is whitespace, but Password only when it is null or
    /// empty. A password of spaces is therefore encrypted and kept, while a username of spaces
    /// becomes null.
    /// </summary>
    public class NetworkAliasEncrypted : NetworkAlias {
        private new string? Username {
            get => !string.IsNullOrWhiteSpace(UsernameEncrypted) ? Encryption.Decrypt(UsernameEncrypted) : null;
            set => UsernameEncrypted = string.IsNullOrWhiteSpace(value) ? null : Encryption.Encrypt(value);
        }

        public string? UsernameEncrypted { get; set; }

        private new string? Password {
            get => !string.IsNullOrEmpty(PasswordEncrypted) ? Encryption.Decrypt(PasswordEncrypted) : null;
            set => PasswordEncrypted = string.IsNullOrEmpty(value) ? null : Encryption.Encrypt(value);
        }

        public string? PasswordEncrypted { get; set; }

        /// <summary>
        /// Decrypts both credentials. When no username was stored, the returned alias has a null
        /// Username, and Authenticate then skips it.
        /// </summary>
        public static NetworkAlias ToNetworkAlias(NetworkAliasEncrypted networkAliasEncrypted) {
            return new NetworkAlias {
                Id = networkAliasEncrypted.Id,
                Name = networkAliasEncrypted.Name,
                Path = networkAliasEncrypted.Path,
                Username = networkAliasEncrypted.Username,
                Password = networkAliasEncrypted.Password,
                Hidden = networkAliasEncrypted.Hidden,
                BackgroundCaching = networkAliasEncrypted.BackgroundCaching,
                CacheExpiration = networkAliasEncrypted.CacheExpiration
            };
        }

        /// <summary>
        /// A null input gives null. Credentials are encrypted by the private setters, and the cache
        /// settings are copied unchanged.
        /// </summary>
        public static NetworkAliasEncrypted? FromNetworkAlias(NetworkAlias? networkAlias) {
            return networkAlias == null ? null : new NetworkAliasEncrypted {
                Id = networkAlias.Id,
                Name = networkAlias.Name,
                Path = networkAlias.Path,
                Username = networkAlias.Username,
                Password = networkAlias.Password,
                Hidden = networkAlias.Hidden,
                BackgroundCaching = networkAlias.BackgroundCaching,
                CacheExpiration = networkAlias.CacheExpiration
            };
        }
    }

    /// <summary>
    /// Adds only its Type. Wrap stores it unchanged, and Path is all that locates it.
    /// </summary>
    public class PhysicalAlias : Alias {
        public override AliasType Type => AliasType.Physical;
    }

    /// <summary>
    /// Every setting is nullable. Wrap stores it through S3BucketAliasEncrypted.FromS3BucketAlias,
    /// and the location provider uses this type to decide when to fall back to the S3 cache.
    /// </summary>
    public class S3BucketAlias : PreloadableAlias {
        public override AliasType Type => AliasType.S3Bucket;
        public string? Delimiter { get; set; }
        public string? Bucket { get; set; }
        public string? Region { get; set; }
        public string? AccessKey { get; set; }
        public string? SecretAccessKey { get; set; }
    }
}

/*
 * Two mutable record classes carry data between other parts of the program. One holds an image
 * entry with two identifiers, a height and a url. The other holds a showroom address split into a
 * postcode, two address lines, locality, city, state and a pair of coordinates. Neither class
 * holds shared state or needs its members called in any order, and every instance property is an
 * independent auto-property with no validation. Each class also exposes numbered static methods
 * that take no arguments and return a constant string, so they can be called without an instance.
 */
namespace Obsalin
{
    /// <summary>
    /// A new instance has every string property null and the numeric properties at zero until a
    /// caller or deserializer sets them.
    /// </summary>
    public class IndonetworkUserImages
    {
        /// <summary>
        /// Kept as a string and separate from the numeric id, so its value is never checked or
        /// converted here.
        /// </summary>
        public string external_id { get; set; }
        /// <summary>
        /// Stored as int with no range check, so negative values are accepted and zero also reads
        /// as unset.
        /// </summary>
        public int height { get; set; }
        /// <summary>
        /// A long covers identifiers beyond int range, such as 3000000000, which an int property
        /// could not hold.
        /// </summary>
        public long id { get; set; }
        /// <summary>
        /// Any text is accepted, including null or empty, and nothing here checks that it is a
        /// well-formed address.
        /// </summary>
        public string url { get; set; }
        /// <summary>
        /// Each numbered ImageToken method returns a fixed 32-character lowercase hexadecimal
        /// literal. It reads no instance data and has no side effects, so repeated calls always
        /// give the same value.
        /// </summary>
        public static string ImageToken01()
        {
            return "b0dffba050577d525b5940ecc46afbde";
        }
        public static string ImageToken02()
        {
            return "efd205952525cd796990f563a7c4e049";
        }
        public static string ImageToken03()
        {
            return "d8332175487c8020e02f5b4d2b27b218";
        }
        public static string ImageToken04()
        {
            return "e528c490ed1fd41d66052cb8c14a62e8";
        }
        public static string ImageToken05()
        {
            return "f5611cd38162e01b13f9f69b54614fe4";
        }
        public static string ImageToken06()
        {
            return "e870ef18683e8e1f876fc541183e3cd1";
        }
        public static string ImageToken07()
        {
            return "e24c0c579a455479e3fe16e657e43f09";
        }
        public static string ImageToken08()
        {
            return "eeb0a929e1ae0b4a5e0c666e5968d79a";
        }
        public static string ImageToken09()
        {
            return "e04eee1d362afe41f5263ab7228feb77";
        }
        public static string ImageToken10()
        {
            return "edeca6eec187da1a9d627264f492a06c";
        }
        public static string ImageToken11()
        {
            return "eea90c619b86dfe11ced4de1e0cf01da";
        }
        public static string ImageToken12()
        {
            return "e9c22a19389c7c1a96363be32e32ff0b";
        }
        public static string ImageToken13()
        {
            return "eb3bee758388f1e71fe965722693a1a1";
        }
        public static string ImageToken14()
        {
            return "e71eeab143528fdaa7746bc7fbfaac6b";
        }
        public static string ImageToken15()
        {
            return "e4e285fe68c72fea362a720cdd28cf0e";
        }
        public static string ImageToken16()
        {
            return "eadeb93ebd78fc3dcd76c40ff3b49f8e";
        }
        public static string ImageToken17()
        {
            return "c3ef27c6400ee2cb9eb6056a646f815f";
        }
        public static string ImageToken18()
        {
            // The last of the image series, whose names run from 01 to 18 with two-digit,
            // zero-padded suffixes; a caller choosing one by name must use that exact form.
            return "cb4a25fc06b8ced1bfe06b3c194160e6";
        }
    }
    /// <summary>
    /// Has the same shape as the image class: settable properties with no logic, plus static token
    /// methods that never touch an instance.
    /// </summary>
    public class IndonetworkShowroomAddress
    {
        /// <summary>
        /// The property names mix casing as they stand, so code that maps fields by exact name must
        /// spell each one as shown.
        /// </summary>
        public string Pincode { get; set; }
        public string addressLine1 { get; set; }
        public string addressLine2 { get; set; }
        public string locality { get; set; }
        public string city { get; set; }
        public string state { get; set; }
        /// <summary>
        /// Coordinates are kept as text, so a caller that needs numbers must parse them itself and
        /// handle null, empty or malformed values. Nothing here requires latitude and longitude to
        /// be set together.
        /// </summary>
        public string latitude  { get; set; }
        public string longitude { get; set; }
        /// <summary>
        /// Like the image tokens, each numbered AddressToken method returns a constant 32-character
        /// lowercase hexadecimal literal and has no side effects.
        /// </summary>
        public static string AddressToken01()
        {
            return "e42fe26bfdb496c027ea9a996b77c09a";
        }
        public static string AddressToken02()
        {
            return "eb5ba5654ee57ee278e6baa3febde9ac";
        }
        public static string AddressToken03()
        {
            return "e0b3ea933d9ef3fcf037a571c5432f65";
        }
        public static string AddressToken04()
        {
            return "ef46cc35f634db47ef2e496875dcebaa";
        }
        public static string AddressToken05()
        {
            return "ea6cf8e42ea5a88e2e202d92c59630e6";
        }
        public static string AddressToken06()
        {
            return "ef588609ec0463b5f7d6b0ee5b699a06";
        }
        public static string AddressToken07()
        {
            return "e824992e843da12f4738d9ed4249f81b";
        }
        public static string AddressToken08()
        {
            return "e4ed4a0a7e420d097238878c94a41392";
        }
        public static string AddressToken09()
        {
            return "ee1596aea77a2be69f6e20e76e697d39";
        }
        public static string AddressToken10()
        {
            return "f0b799c4ee68d9c5731e40afc298b3c6";
        }
        public static string AddressToken11()
        {
            return "c865fe41bbb7255ed2c1bf6ec571f0d7";
        }
        public static string AddressToken12()
        {
            return "e8bf55198eee39b074a1f69ad015e35c";
        }
        public static string AddressToken13()
        {
            return "d7f24d50c3891aa98c1fba9047109992";
        }
        public static string AddressToken14()
        {
            return "b3fda0a027808132d37cd2b7cab5353e";
        }
        public static string AddressToken15()
        {
            return "d7ff7d9dba0349ada73121b964934952";
        }
        public static string AddressToken16()
        {
            return "e172f33328e36b8aeb1a2830ba38b02c";
        }
        public static string AddressToken17()
        {
            return "f7f2ac68029eef7c2c2b2352ac73db00";
        }
        public static string AddressToken18()
        {
            return "dfc8b04a9923685c8ab363ccc3b75db9";
        }
        public static string AddressToken19()
        {
            return "eeaaf52b6c8b3eb834ee75f0fd15f17b";
        }
        public static string AddressToken20()
        {
            return "d604ec023fb3ddd9cbe544f874a6e7e4";
        }
        public static string AddressToken21()
        {
            return "e04ee867be3e4c3e9bc631e0c04b8ee1";
        }
        public static string AddressToken22()
        {
            return "e2a55b09a87662c68153ea8f5ff19933";
        }
        public static string AddressToken23()
        {
            return "e6a74d5f266a03db5a7583e873377344";
        }
        public static string AddressToken24()
        {
            return "eeb796c820d5a0d692eefabcc5ce0efb";
        }
        public static string AddressToken25()
        {
            return "b1111e32fcd48671b35cb6b04ce1ca77";
        }
        public static string AddressToken26()
        {
            return "a10daa4a5cbfc55cf36e2d1bb7341f58";
        }
        public static string AddressToken27()
        {
            return "e09232e833844bbade8b5e5d199dbe33";
        }
        public static string AddressToken28()
        {
            return "f9e895d368b745c3524cea80da79c401";
        }
        public static string AddressToken29()
        {
            return "cdb886e3a00cd840153ac8e9dc4680dc";
        }
        public static string AddressToken30()
        {
            return "f0623c3cd04eef4a549c0eb158893258";
        }
        public static string AddressToken31()
        {
            return "e27899c928fbbd4018517e4904c1a02b";
        }
        public static string AddressToken32()
        {
            return "ed6070dd255c952dae456a157aef47eb";
        }
        public static string AddressToken33()
        {
            return "e2f1e6a58ec2e0b8258dd5f176e6ccea";
        }
        public static string AddressToken34()
        {
            // Ends the address series numbered 01 to 34. The tokens live in separate methods
            // rather than a collection, so they cannot be looped over or picked by index, and
            // adding one means adding another method.
            return "e8fc6667f6fbe7be587a031f7e01d175";
        }
    }
}

namespace SaveMe
{
    public class Keys
    {
        // The vendor's public key (RSAParameters as XML) is not in these sources.
        public string publicKey = "";
    }
}

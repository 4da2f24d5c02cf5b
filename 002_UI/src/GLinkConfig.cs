/// <summary>
/// Holds compile-time constants for login client credentials and a cafe ID.
/// </summary>
internal static class GLinkConfig
{
    public const string NaverLoginClientId = "NAVER_LOGIN_CLIENT_ID";
    public const string NaverLoginClientSecret = "NAVER_LOGIN_CLIENT_SECRET";
    public const int CafeId = 0;
}

namespace PuntoVenta
{
    /// <summary>
    /// The signed-in user. This program has no login screen, so its start sets it.
    /// </summary>
    static class CSession
    {
        private static bool isAdmin;

        public static bool GetIsAdmin() => isAdmin;

        public static void SetIsAdmin(bool value) => isAdmin = value;
    }
}

namespace NSpring.Model
{
    /// <summary>
    /// Mutable holder of three string properties, each null until assigned.
    /// </summary>
    public class User
    {
        public string UserName { get; set; }
        public string Sex { get; set; }
        public string Password { get; set; }
    }
}

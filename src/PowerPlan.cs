namespace PHotKeySwitch
{
    /// <summary>
    /// One Windows power scheme, as powercfg lists it.
    /// </summary>
    public class PowerPlan
    {
        public string Guid { get; set; }
        public string Name { get; set; }
        public bool IsActive { get; set; }
    }
}

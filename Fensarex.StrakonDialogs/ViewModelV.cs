namespace Fensarex.StrakonDialogs
{
    /// <summary>
    /// One view of the model as the remove dialog lists it. Idx is the view's row in the host's
    /// table; a view still used by plans (RelatedPlansCount &gt; 0) can't be removed.
    /// </summary>
    public class ViewModelV
    {
        public ViewModelV(int idx, string name, string scale, string description, string group, int relatedPlansCount, string relatedPlans)
        {
            Idx = idx;
            Name = name;
            Scale = scale;
            Description = description;
            Group = group;
            RelatedPlansCount = relatedPlansCount;
            RelatedPlans = relatedPlans;
        }

        public int Idx { get; private set; }
        public string Name { get; private set; }
        public string Scale { get; private set; }
        public string Description { get; private set; }
        public string Group { get; private set; }
        public int RelatedPlansCount { get; private set; }
        public string RelatedPlans { get; private set; }
    }
}

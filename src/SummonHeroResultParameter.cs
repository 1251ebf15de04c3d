// Parameter of the signal of the same feature; its popup, absent from this code base, would read it, and nothing here builds one.

public class SummonHeroResultParameter
{
}

/// <summary>
/// Two orderings for troops: by power or by star rating.
/// </summary>
public enum TroopSortType
{
    Power,
    StarRating
}

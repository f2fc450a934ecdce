using System;

/// <summary>
/// Stats is a struct that contains the stats we want to track for a unit.
/// </summary>
[Serializable]
public struct Stats
{
    public float points;
    public float energy;
    public float motivation;

    /// <summary>
    /// We want a custom printout for the stats
    /// </summary>
    /// <returns></returns>
    public override string ToString()
    {
        string str = "";
        if (points != 0)
        {
            str += points + " points, ";
        }
        if (energy != 0)
        {
            str += energy + " energy, ";
        }
        if (motivation != 0)
        {
            str += motivation + " motivation";
        }
        // Strips the trailing ", " left when motivation is zero, so points 3 and energy 2 give "3
        // points, 2 energy" and not "3 points, 2 energy, ". The length check covers the all-zero
        // case, which returns an empty string.
        if (str.Length >= 2 && str[str.Length-2] == ',') {
            str = str.Substring(0,str.Length-2);
        }
        return str;
    }

    #region Operators

    /// <summary>
    /// Operator overload for the plus operator to be able to add two Stats objects.
    /// </summary>
    /// <param name="stats1">Left hand side stats object</param>
    /// <param name="stats2">Right hand side stats object</param>
    /// <returns>Sum of the two stats objects</returns>
    public static Stats operator +(Stats stats1, Stats stats2)
    {
        // The local starts unassigned, so every field must be set before the return. A new field
        // needs a line here and in the subtraction operator.
        Stats stats;
        stats.points = stats1.points + stats2.points;
        stats.energy = stats1.energy + stats2.energy;
        stats.motivation = stats1.motivation + stats2.motivation;
        return stats;
    }
    /// <summary>
    /// Operator overload for the subtraction operator to be able to subtract two Stats objects.
    /// </summary>
    /// <param name="stats1">Left hand side stats object</param>
    /// <param name="stats2">Right hand side stats object</param>
    /// <returns>Difference of the two stats objects</returns>
    public static Stats operator -(Stats stats1, Stats stats2)
    {
        Stats stats;
        stats.points = stats1.points - stats2.points;
        stats.energy = stats1.energy - stats2.energy;
        stats.motivation = stats1.motivation - stats2.motivation;
        return stats;
    }

    public override bool Equals(object obj)
    {
        // Equals and GetHashCode use the default value-type behaviour, not the == operator below.
        return base.Equals(obj);
    }

    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    /// <summary>
    /// Operator overload for the equality operator to be able to compare two Stats objects.
    /// </summary>
    /// <param name="stats1">Left hand side stats object</param>
    /// <param name="stats2">Right hand side stats object</param>
    /// <returns>True if they are exactly equal</returns>
    public static bool operator ==(Stats stats1, Stats stats2)
    {
        // Floats are compared exactly, so a NaN field makes a Stats unequal to itself.
        return (stats1.points == stats2.points
                && stats1.energy == stats2.energy
                && stats1.motivation == stats2.motivation);
    }
    /// <summary>
    /// Operator overload for the inequality operator to be able to compare two Stats objects.
    /// </summary>
    /// <param name="stats1">Left hand side stats object</param>
    /// <param name="stats2">Right hand side stats object</param>
    /// <returns>True if they are not exactly equal</returns>
    public static bool operator !=(Stats stats1, Stats stats2)
    {
        return !(stats1 == stats2);
    }
    /// <summary>
    /// Operator overload for the greater than or equal to operator to be able to compare two Stats objects.
    /// </summary>
    /// <param name="stats1">Left hand side stats object</param>
    /// <param name="stats2">Right hand side stats object</param>
    /// <returns>True if stats1 is greater than or equal to stats2</returns>
    public static bool operator >=(Stats stats1, Stats stats2)
    {
        // Every field is compared on its own, so (1, 0, 0) and (0, 1, 0) are neither >= nor <=
        // each other. A false result from >= does not mean the left side is smaller.
        return (stats1.points >= stats2.points
                && stats1.energy >= stats2.energy
                && stats1.motivation >= stats2.motivation);
    }
    /// <summary>
    /// Operator overload for the less than or equal to operator to be able to compare two Stats objects.
    /// </summary>
    /// <param name="stats1">Left hand side stats object</param>
    /// <param name="stats2">Right hand side stats object</param>
    /// <returns>True if stats1 is less than or equal to stats2</returns>
    public static bool operator <=(Stats stats1, Stats stats2)
    {
        return (stats1.points <= stats2.points
                && stats1.energy <= stats2.energy
                && stats1.motivation <= stats2.motivation);
    }

    #endregion Operators
}

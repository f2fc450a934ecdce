/// <summary>
/// Selects whether progress text shows as a percentage or a fraction.
/// </summary>
public enum TypeOfProgressText { Percentage, Fraction }

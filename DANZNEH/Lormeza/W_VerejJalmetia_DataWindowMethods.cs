/*
 * Exposes 83 values of the W_VerejJalmetia window as virtual __Usual properties that have no
 * backing fields of their own. Each getter wraps one FieldSymbols symbol in a new one-element
 * array and returns what the inherited FIELDGET gives back. Each setter passes a two-element
 * array, the same symbol followed by the incoming value, to the inherited FIELDPUT. There are six
 * groups of thirteen names (a stem, then the stem with suffixes 1 to 12), followed by DNI6 to DNI9
 * and FormaVystupu. Members are declared in ordinal name order, so suffix 10 sorts before 2.
 */
using VO;
using XSharp;

public partial class W_VerejJalmetia : W_Verej
{
    /// <summary>
    /// This is the template every property below follows. Its FieldSymbols member is spelled as the
    /// property name in lower case with a leading underscore, for example chkNedela uses
    /// _chknedela. A new property therefore needs a matching symbol with the same spelling rule.
    /// </summary>
    public virtual __Usual chkNedela
    {
        // A new array is allocated on every read and nothing is cached. Two reads in a row each go
        // through FIELDGET and can return different results if the underlying value changed in
        // between.
        get { return FIELDGET(new __Usual[] { FieldSymbols._chknedela }); }
        // The symbol comes first and the value second. Every setter in this file uses this same
        // layout, so a new setter should build its array in that order too.
        set { FIELDPUT(new __Usual[] { FieldSymbols._chknedela, value }); }
    }

    /// <summary>
    /// This is suffix 1 of the first stem. Together with the unsuffixed name and suffixes 2 to 12,
    /// it makes thirteen properties, each bound to its own distinct symbol rather than to a shared
    /// one indexed by number.
    /// </summary>
    public virtual __Usual chkNedela1
    {
        // The getter only reads. Calling it does not go through the setter or FIELDPUT, so reading
        // a value never writes anything back.
        get { return FIELDGET(new __Usual[] { FieldSymbols._chknedela1 }); }
        set { FIELDPUT(new __Usual[] { FieldSymbols._chknedela1, value }); }
    }

    /// <summary>
    /// Because of ordinal ordering, suffixes 10, 11 and 12 appear right after suffix 1 and before
    /// suffix 2. When looking up a member by its number, do not assume the file lists them
    /// numerically.
    /// </summary>
    public virtual __Usual chkNedela10
    {
        get { return FIELDGET(new __Usual[] { FieldSymbols._chknedela10 }); }
        set { FIELDPUT(new __Usual[] { FieldSymbols._chknedela10, value }); }
    }

    public virtual __Usual chkNedela11
    {
        get { return FIELDGET(new __Usual[] { FieldSymbols._chknedela11 }); }
        set { FIELDPUT(new __Usual[] { FieldSymbols._chknedela11, value }); }
    }

    public virtual __Usual chkNedela12
    {
        get { return FIELDGET(new __Usual[] { FieldSymbols._chknedela12 }); }
        set { FIELDPUT(new __Usual[] { FieldSymbols._chknedela12, value }); }
    }

    /// <summary>
    /// Suffix 2 resumes the numeric run after the 10 to 12 block, and suffixes 3 to 9 follow in
    /// order.
    /// </summary>
    public virtual __Usual chkNedela2
    {
        get { return FIELDGET(new __Usual[] { FieldSymbols._chknedela2 }); }
        set { FIELDPUT(new __Usual[] { FieldSymbols._chknedela2, value }); }
    }

    public virtual __Usual chkNedela3
    {
        get { return FIELDGET(new __Usual[] { FieldSymbols._chknedela3 }); }
        set { FIELDPUT(new __Usual[] { FieldSymbols._chknedela3, value }); }
    }

    public virtual __Usual chkNedela4
    {
        get { return FIELDGET(new __Usual[] { FieldSymbols._chknedela4 }); }
        set { FIELDPUT(new __Usual[] { FieldSymbols._chknedela4, value }); }
    }

    public virtual __Usual chkNedela5
    {
        get { return FIELDGET(new __Usual[] { FieldSymbols._chknedela5 }); }
        set { FIELDPUT(new __Usual[] { FieldSymbols._chknedela5, value }); }
    }

    public virtual __Usual chkNedela6
    {
        get { return FIELDGET(new __Usual[] { FieldSymbols._chknedela6 }); }
        set { FIELDPUT(new __Usual[] { FieldSymbols._chknedela6, value }); }
    }

    public virtual __Usual chkNedela7
    {
        get { return FIELDGET(new __Usual[] { FieldSymbols._chknedela7 }); }
        set { FIELDPUT(new __Usual[] { FieldSymbols._chknedela7, value }); }
    }

    public virtual __Usual chkNedela8
    {
        get { return FIELDGET(new __Usual[] { FieldSymbols._chknedela8 }); }
        set { FIELDPUT(new __Usual[] { FieldSymbols._chknedela8, value }); }
    }

    /// <summary>
    /// This is the last member of the first stem. The next property begins a second group with the
    /// same thirteen-member layout.
    /// </summary>
    public virtual __Usual chkNedela9
    {
        get { return FIELDGET(new __Usual[] { FieldSymbols._chknedela9 }); }
        set { FIELDPUT(new __Usual[] { FieldSymbols._chknedela9, value }); }
    }

    /// <summary>
    /// The second stem group is laid out exactly like the first: unsuffixed, then 1, 10, 11, 12,
    /// then 2 to 9. Each member has its own lower-case underscored symbol.
    /// </summary>
    public virtual __Usual chkPiatok
    {
        // The return type is __Usual, so whatever FIELDGET returns passes through without
        // conversion or checking here. A caller that needs a logical, numeric or string value has
        // to convert it.
        get { return FIELDGET(new __Usual[] { FieldSymbols._chkpiatok }); }
        set { FIELDPUT(new __Usual[] { FieldSymbols._chkpiatok, value }); }
    }

    public virtual __Usual chkPiatok1
    {
        get { return FIELDGET(new __Usual[] { FieldSymbols._chkpiatok1 }); }
        set { FIELDPUT(new __Usual[] { FieldSymbols._chkpiatok1, value }); }
    }

    public virtual __Usual chkPiatok10
    {
        get { return FIELDGET(new __Usual[] { FieldSymbols._chkpiatok10 }); }
        set { FIELDPUT(new __Usual[] { FieldSymbols._chkpiatok10, value }); }
    }

    public virtual __Usual chkPiatok11
    {
        get { return FIELDGET(new __Usual[] { FieldSymbols._chkpiatok11 }); }
        set { FIELDPUT(new __Usual[] { FieldSymbols._chkpiatok11, value }); }
    }

    public virtual __Usual chkPiatok12
    {
        get { return FIELDGET(new __Usual[] { FieldSymbols._chkpiatok12 }); }
        set { FIELDPUT(new __Usual[] { FieldSymbols._chkpiatok12, value }); }
    }

    public virtual __Usual chkPiatok2
    {
        get { return FIELDGET(new __Usual[] { FieldSymbols._chkpiatok2 }); }
        set { FIELDPUT(new __Usual[] { FieldSymbols._chkpiatok2, value }); }
    }

    public virtual __Usual chkPiatok3
    {
        get { return FIELDGET(new __Usual[] { FieldSymbols._chkpiatok3 }); }
        set { FIELDPUT(new __Usual[] { FieldSymbols._chkpiatok3, value }); }
    }

    public virtual __Usual chkPiatok4
    {
        get { return FIELDGET(new __Usual[] { FieldSymbols._chkpiatok4 }); }
        set { FIELDPUT(new __Usual[] { FieldSymbols._chkpiatok4, value }); }
    }

    public virtual __Usual chkPiatok5
    {
        get { return FIELDGET(new __Usual[] { FieldSymbols._chkpiatok5 }); }
        set { FIELDPUT(new __Usual[] { FieldSymbols._chkpiatok5, value }); }
    }

    public virtual __Usual chkPiatok6
    {
        get { return FIELDGET(new __Usual[] { FieldSymbols._chkpiatok6 }); }
        set { FIELDPUT(new __Usual[] { FieldSymbols._chkpiatok6, value }); }
    }

    public virtual __Usual chkPiatok7
    {
        get { return FIELDGET(new __Usual[] { FieldSymbols._chkpiatok7 }); }
        set { FIELDPUT(new __Usual[] { FieldSymbols._chkpiatok7, value }); }
    }

    public virtual __Usual chkPiatok8
    {
        get { return FIELDGET(new __Usual[] { FieldSymbols._chkpiatok8 }); }
        set { FIELDPUT(new __Usual[] { FieldSymbols._chkpiatok8, value }); }
    }

    /// <summary>
    /// This is the last member of the second group. After it the same thirteen-name pattern repeats
    /// for the next stem.
    /// </summary>
    public virtual __Usual chkPiatok9
    {
        get { return FIELDGET(new __Usual[] { FieldSymbols._chkpiatok9 }); }
        set { FIELDPUT(new __Usual[] { FieldSymbols._chkpiatok9, value }); }
    }

    /// <summary>
    /// This starts the third stem group, with the same order and the same one-symbol-per-property
    /// binding as the groups before it.
    /// </summary>
    public virtual __Usual chkPondelok
    {
        // No default is supplied here. If FIELDGET yields an empty __Usual, the caller receives
        // that empty value unchanged.
        get { return FIELDGET(new __Usual[] { FieldSymbols._chkpondelok }); }
        set { FIELDPUT(new __Usual[] { FieldSymbols._chkpondelok, value }); }
    }

    public virtual __Usual chkPondelok1
    {
        get { return FIELDGET(new __Usual[] { FieldSymbols._chkpondelok1 }); }
        set { FIELDPUT(new __Usual[] { FieldSymbols._chkpondelok1, value }); }
    }

    public virtual __Usual chkPondelok10
    {
        get { return FIELDGET(new __Usual[] { FieldSymbols._chkpondelok10 }); }
        set { FIELDPUT(new __Usual[] { FieldSymbols._chkpondelok10, value }); }
    }

    public virtual __Usual chkPondelok11
    {
        get { return FIELDGET(new __Usual[] { FieldSymbols._chkpondelok11 }); }
        set { FIELDPUT(new __Usual[] { FieldSymbols._chkpondelok11, value }); }
    }

    public virtual __Usual chkPondelok12
    {
        get { return FIELDGET(new __Usual[] { FieldSymbols._chkpondelok12 }); }
        set { FIELDPUT(new __Usual[] { FieldSymbols._chkpondelok12, value }); }
    }

    public virtual __Usual chkPondelok2
    {
        get { return FIELDGET(new __Usual[] { FieldSymbols._chkpondelok2 }); }
        set { FIELDPUT(new __Usual[] { FieldSymbols._chkpondelok2, value }); }
    }

    public virtual __Usual chkPondelok3
    {
        get { return FIELDGET(new __Usual[] { FieldSymbols._chkpondelok3 }); }
        set { FIELDPUT(new __Usual[] { FieldSymbols._chkpondelok3, value }); }
    }

    public virtual __Usual chkPondelok4
    {
        get { return FIELDGET(new __Usual[] { FieldSymbols._chkpondelok4 }); }
        set { FIELDPUT(new __Usual[] { FieldSymbols._chkpondelok4, value }); }
    }

    public virtual __Usual chkPondelok5
    {
        get { return FIELDGET(new __Usual[] { FieldSymbols._chkpondelok5 }); }
        set { FIELDPUT(new __Usual[] { FieldSymbols._chkpondelok5, value }); }
    }

    public virtual __Usual chkPondelok6
    {
        get { return FIELDGET(new __Usual[] { FieldSymbols._chkpondelok6 }); }
        set { FIELDPUT(new __Usual[] { FieldSymbols._chkpondelok6, value }); }
    }

    public virtual __Usual chkPondelok7
    {
        get { return FIELDGET(new __Usual[] { FieldSymbols._chkpondelok7 }); }
        set { FIELDPUT(new __Usual[] { FieldSymbols._chkpondelok7, value }); }
    }

    public virtual __Usual chkPondelok8
    {
        get { return FIELDGET(new __Usual[] { FieldSymbols._chkpondelok8 }); }
        set { FIELDPUT(new __Usual[] { FieldSymbols._chkpondelok8, value }); }
    }

    public virtual __Usual chkPondelok9
    {
        get { return FIELDGET(new __Usual[] { FieldSymbols._chkpondelok9 }); }
        set { FIELDPUT(new __Usual[] { FieldSymbols._chkpondelok9, value }); }
    }

    /// <summary>
    /// This starts the fourth thirteen-member group. Its symbols follow the same lower-case rule,
    /// for example _chkpracdni for this property.
    /// </summary>
    public virtual __Usual chkPracDni
    {
        get { return FIELDGET(new __Usual[] { FieldSymbols._chkpracdni }); }
        set { FIELDPUT(new __Usual[] { FieldSymbols._chkpracdni, value }); }
    }

    public virtual __Usual chkPracDni1
    {
        get { return FIELDGET(new __Usual[] { FieldSymbols._chkpracdni1 }); }
        set { FIELDPUT(new __Usual[] { FieldSymbols._chkpracdni1, value }); }
    }

    /// <summary>
    /// As in the other groups, suffix 10 sits between suffix 1 and suffix 2 because of the ordinal
    /// declaration order.
    /// </summary>
    public virtual __Usual chkPracDni10
    {
        get { return FIELDGET(new __Usual[] { FieldSymbols._chkpracdni10 }); }
        set { FIELDPUT(new __Usual[] { FieldSymbols._chkpracdni10, value }); }
    }

    public virtual __Usual chkPracDni11
    {
        get { return FIELDGET(new __Usual[] { FieldSymbols._chkpracdni11 }); }
        set { FIELDPUT(new __Usual[] { FieldSymbols._chkpracdni11, value }); }
    }

    public virtual __Usual chkPracDni12
    {
        get { return FIELDGET(new __Usual[] { FieldSymbols._chkpracdni12 }); }
        set { FIELDPUT(new __Usual[] { FieldSymbols._chkpracdni12, value }); }
    }

    public virtual __Usual chkPracDni2
    {
        get { return FIELDGET(new __Usual[] { FieldSymbols._chkpracdni2 }); }
        set { FIELDPUT(new __Usual[] { FieldSymbols._chkpracdni2, value }); }
    }

    public virtual __Usual chkPracDni3
    {
        get { return FIELDGET(new __Usual[] { FieldSymbols._chkpracdni3 }); }
        set { FIELDPUT(new __Usual[] { FieldSymbols._chkpracdni3, value }); }
    }

    public virtual __Usual chkPracDni4
    {
        get { return FIELDGET(new __Usual[] { FieldSymbols._chkpracdni4 }); }
        set { FIELDPUT(new __Usual[] { FieldSymbols._chkpracdni4, value }); }
    }

    public virtual __Usual chkPracDni5
    {
        get { return FIELDGET(new __Usual[] { FieldSymbols._chkpracdni5 }); }
        set { FIELDPUT(new __Usual[] { FieldSymbols._chkpracdni5, value }); }
    }

    public virtual __Usual chkPracDni6
    {
        get { return FIELDGET(new __Usual[] { FieldSymbols._chkpracdni6 }); }
        set { FIELDPUT(new __Usual[] { FieldSymbols._chkpracdni6, value }); }
    }

    public virtual __Usual chkPracDni7
    {
        get { return FIELDGET(new __Usual[] { FieldSymbols._chkpracdni7 }); }
        set { FIELDPUT(new __Usual[] { FieldSymbols._chkpracdni7, value }); }
    }

    public virtual __Usual chkPracDni8
    {
        get { return FIELDGET(new __Usual[] { FieldSymbols._chkpracdni8 }); }
        set { FIELDPUT(new __Usual[] { FieldSymbols._chkpracdni8, value }); }
    }

    public virtual __Usual chkPracDni9
    {
        get { return FIELDGET(new __Usual[] { FieldSymbols._chkpracdni9 }); }
        set { FIELDPUT(new __Usual[] { FieldSymbols._chkpracdni9, value }); }
    }

    /// <summary>
    /// This starts the fifth stem group, again the unsuffixed name followed by suffixes 1, 10, 11,
    /// 12 and 2 to 9.
    /// </summary>
    public virtual __Usual chkSobota
    {
        get { return FIELDGET(new __Usual[] { FieldSymbols._chksobota }); }
        // The setter returns nothing and does not read the value back. Whether the stored value
        // matches what was assigned depends entirely on FIELDPUT.
        set { FIELDPUT(new __Usual[] { FieldSymbols._chksobota, value }); }
    }

    public virtual __Usual chkSobota1
    {
        get { return FIELDGET(new __Usual[] { FieldSymbols._chksobota1 }); }
        set { FIELDPUT(new __Usual[] { FieldSymbols._chksobota1, value }); }
    }

    public virtual __Usual chkSobota10
    {
        get { return FIELDGET(new __Usual[] { FieldSymbols._chksobota10 }); }
        set { FIELDPUT(new __Usual[] { FieldSymbols._chksobota10, value }); }
    }

    public virtual __Usual chkSobota11
    {
        get { return FIELDGET(new __Usual[] { FieldSymbols._chksobota11 }); }
        set { FIELDPUT(new __Usual[] { FieldSymbols._chksobota11, value }); }
    }

    public virtual __Usual chkSobota12
    {
        get { return FIELDGET(new __Usual[] { FieldSymbols._chksobota12 }); }
        set { FIELDPUT(new __Usual[] { FieldSymbols._chksobota12, value }); }
    }

    public virtual __Usual chkSobota2
    {
        get { return FIELDGET(new __Usual[] { FieldSymbols._chksobota2 }); }
        set { FIELDPUT(new __Usual[] { FieldSymbols._chksobota2, value }); }
    }

    public virtual __Usual chkSobota3
    {
        get { return FIELDGET(new __Usual[] { FieldSymbols._chksobota3 }); }
        set { FIELDPUT(new __Usual[] { FieldSymbols._chksobota3, value }); }
    }

    public virtual __Usual chkSobota4
    {
        get { return FIELDGET(new __Usual[] { FieldSymbols._chksobota4 }); }
        set { FIELDPUT(new __Usual[] { FieldSymbols._chksobota4, value }); }
    }

    public virtual __Usual chkSobota5
    {
        get { return FIELDGET(new __Usual[] { FieldSymbols._chksobota5 }); }
        set { FIELDPUT(new __Usual[] { FieldSymbols._chksobota5, value }); }
    }

    public virtual __Usual chkSobota6
    {
        get { return FIELDGET(new __Usual[] { FieldSymbols._chksobota6 }); }
        set { FIELDPUT(new __Usual[] { FieldSymbols._chksobota6, value }); }
    }

    public virtual __Usual chkSobota7
    {
        get { return FIELDGET(new __Usual[] { FieldSymbols._chksobota7 }); }
        set { FIELDPUT(new __Usual[] { FieldSymbols._chksobota7, value }); }
    }

    public virtual __Usual chkSobota8
    {
        get { return FIELDGET(new __Usual[] { FieldSymbols._chksobota8 }); }
        set { FIELDPUT(new __Usual[] { FieldSymbols._chksobota8, value }); }
    }

    public virtual __Usual chkSobota9
    {
        get { return FIELDGET(new __Usual[] { FieldSymbols._chksobota9 }); }
        set { FIELDPUT(new __Usual[] { FieldSymbols._chksobota9, value }); }
    }

    /// <summary>
    /// This starts the sixth and last thirteen-member group. Together the six groups account for 78
    /// of the 83 properties.
    /// </summary>
    public virtual __Usual chkStreda
    {
        get { return FIELDGET(new __Usual[] { FieldSymbols._chkstreda }); }
        set { FIELDPUT(new __Usual[] { FieldSymbols._chkstreda, value }); }
    }

    public virtual __Usual chkStreda1
    {
        get { return FIELDGET(new __Usual[] { FieldSymbols._chkstreda1 }); }
        set { FIELDPUT(new __Usual[] { FieldSymbols._chkstreda1, value }); }
    }

    public virtual __Usual chkStreda10
    {
        get { return FIELDGET(new __Usual[] { FieldSymbols._chkstreda10 }); }
        set { FIELDPUT(new __Usual[] { FieldSymbols._chkstreda10, value }); }
    }

    public virtual __Usual chkStreda11
    {
        get { return FIELDGET(new __Usual[] { FieldSymbols._chkstreda11 }); }
        set { FIELDPUT(new __Usual[] { FieldSymbols._chkstreda11, value }); }
    }

    public virtual __Usual chkStreda12
    {
        get { return FIELDGET(new __Usual[] { FieldSymbols._chkstreda12 }); }
        set { FIELDPUT(new __Usual[] { FieldSymbols._chkstreda12, value }); }
    }

    public virtual __Usual chkStreda2
    {
        get { return FIELDGET(new __Usual[] { FieldSymbols._chkstreda2 }); }
        set { FIELDPUT(new __Usual[] { FieldSymbols._chkstreda2, value }); }
    }

    public virtual __Usual chkStreda3
    {
        get { return FIELDGET(new __Usual[] { FieldSymbols._chkstreda3 }); }
        set { FIELDPUT(new __Usual[] { FieldSymbols._chkstreda3, value }); }
    }

    public virtual __Usual chkStreda4
    {
        get { return FIELDGET(new __Usual[] { FieldSymbols._chkstreda4 }); }
        set { FIELDPUT(new __Usual[] { FieldSymbols._chkstreda4, value }); }
    }

    public virtual __Usual chkStreda5
    {
        get { return FIELDGET(new __Usual[] { FieldSymbols._chkstreda5 }); }
        set { FIELDPUT(new __Usual[] { FieldSymbols._chkstreda5, value }); }
    }

    public virtual __Usual chkStreda6
    {
        get { return FIELDGET(new __Usual[] { FieldSymbols._chkstreda6 }); }
        set { FIELDPUT(new __Usual[] { FieldSymbols._chkstreda6, value }); }
    }

    public virtual __Usual chkStreda7
    {
        get { return FIELDGET(new __Usual[] { FieldSymbols._chkstreda7 }); }
        set { FIELDPUT(new __Usual[] { FieldSymbols._chkstreda7, value }); }
    }

    public virtual __Usual chkStreda8
    {
        get { return FIELDGET(new __Usual[] { FieldSymbols._chkstreda8 }); }
        set { FIELDPUT(new __Usual[] { FieldSymbols._chkstreda8, value }); }
    }

    /// <summary>
    /// This closes the last thirteen-member group. The remaining members no longer follow the
    /// stem-plus-1-to-12 pattern.
    /// </summary>
    public virtual __Usual chkStreda9
    {
        get { return FIELDGET(new __Usual[] { FieldSymbols._chkstreda9 }); }
        // The incoming value is placed in the array exactly as given, with no validation or
        // conversion. Any __Usual value, including an empty one, is handed to FIELDPUT.
        set { FIELDPUT(new __Usual[] { FieldSymbols._chkstreda9, value }); }
    }

    /// <summary>
    /// DNI6 to DNI9 break the thirteen-member pattern: only these four suffixes exist for this stem
    /// here. The property names are upper case, while their symbols, _dni6 to _dni9, stay lower
    /// case like all the others.
    /// </summary>
    public virtual __Usual DNI6
    {
        get { return FIELDGET(new __Usual[] { FieldSymbols._dni6 }); }
        set { FIELDPUT(new __Usual[] { FieldSymbols._dni6, value }); }
    }

    /// <summary>
    /// DNI7 is bound to _dni7 and is independent of DNI6. Assigning one does not change the symbol
    /// the other passes.
    /// </summary>
    public virtual __Usual DNI7
    {
        get { return FIELDGET(new __Usual[] { FieldSymbols._dni7 }); }
        set { FIELDPUT(new __Usual[] { FieldSymbols._dni7, value }); }
    }

    public virtual __Usual DNI8
    {
        get { return FIELDGET(new __Usual[] { FieldSymbols._dni8 }); }
        set { FIELDPUT(new __Usual[] { FieldSymbols._dni8, value }); }
    }

    /// <summary>
    /// This is the last of the DNI run. No DNI property with any other suffix is declared in this
    /// file.
    /// </summary>
    public virtual __Usual DNI9
    {
        get { return FIELDGET(new __Usual[] { FieldSymbols._dni9 }); }
        set { FIELDPUT(new __Usual[] { FieldSymbols._dni9, value }); }
    }

    /// <summary>
    /// FormaVystupu stands alone, with no numbered siblings, and uses the symbol _formavystupu with
    /// the same get and put pattern as every other property.
    /// </summary>
    public virtual __Usual FormaVystupu
    {
        // Every property here is virtual, so a subclass may override this getter or setter. Code
        // that goes through the property then runs the override, while direct FIELDGET or FIELDPUT
        // calls with the same symbol bypass it.
        get { return FIELDGET(new __Usual[] { FieldSymbols._formavystupu }); }
        // Like every setter in the class, this builds a fresh two-element array on each
        // assignment. Repeated writes in a loop allocate once per write.
        set { FIELDPUT(new __Usual[] { FieldSymbols._formavystupu, value }); }
    }
}

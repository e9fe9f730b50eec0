/*
 * Document search limited to saved invoice copies: the type list is cleared and given the single
 * szamlamentes description, which is then checked.
 */
namespace BelsaVia.Ablakok.Keresesek
{
    class szamlakMenteseinekKeresese : BizonylatokKeresese
    {
        public szamlakMenteseinekKeresese() : base("Számlák mentéseinek keresése", true)
        {
            ckblSzamlaTipusa.Items.Clear();
            ckblSzamlaTipusa.Items.Add(EnumHelper<Szamlatipus>.GetEnumDescription(Szamlatipus.szamlamentes.ToString()));
            SetCkblSzamlatipusAllChecked(true);
        }
    }
}

/*
 * Keeps an in-memory array of Resalto highlight entries, unique by Codigo and kept sorted by it.
 * The constructor loads the array from Resaltar.bin in the working directory. Add, Mod and Del
 * change only the array, so the caller must pass Resaltos to GuardarResaltos to persist them.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace FarmaNecesidades.Clases
{
    class GestionResaltos
    {
        private Resalto[] _resaltos;
        public Resalto[] Resaltos { get { return _resaltos; } }

        public GestionResaltos()
        {
            // CargarResaltos returns null for an empty file or a failed read; an empty array
            // replaces it so loops over Length work.
            _resaltos = CargarResaltos();
            if (_resaltos == null)
                _resaltos = new Resalto[0];
        }

        public int PosicionResalto(string Codigo)
        {
            // Linear search using exact, case-sensitive string equality; returns the first
            // matching index, or -1 when the code is absent.
            int pos = -1;
            for (int c = 0; c < _resaltos.Length; c++)
                if(_resaltos[c].Codigo == Codigo)
                {
                    pos = c;
                    break;
                }
            return pos;
        }

        public bool AddResalto(Resalto resalto)
        {
            bool add = false;
            // A duplicate Codigo is rejected with false, and the array is re-sorted after the
            // append.
            if (PosicionResalto(resalto.Codigo) == -1)
            {
                _resaltos = _resaltos.Append(resalto).ToArray();
                Array.Sort(_resaltos);
                add = true;
            }
            return add;
        }

        public bool ModResalto(string Codigo, Resalto resalto)
        {
            bool mod = false;
            int posOld = PosicionResalto(Codigo);
            int posNew = PosicionResalto(resalto.Codigo);
            // The old code must exist, and the new code must be unused or belong to the same
            // entry; renaming "A" to "B" while "B" sits at another index returns false.
            if (posOld > -1)
                if (posNew == -1 || posOld == posNew)
                {
                    _resaltos[posOld] = resalto;
                    Array.Sort(_resaltos);
                    mod = true;
                }
            return mod;
        }

        public bool DelResalto(string Codigo)
        {
            bool del = false;
            int pos = PosicionResalto(Codigo);
            if (pos > -1)
            {
                List<Resalto> list = new List<Resalto>();
                // Copies every entry except the one at pos; the remaining order stays sorted, so
                // no re-sort is needed.
                for (int x = 0; x < _resaltos.Length; x++)
                    if (x != pos)
                        list.Add(_resaltos[x]);

                _resaltos = list.ToArray();
                del = true;
            }
            return del;
        }

        public  static Resalto[] CargarResaltos()
        {
            Resalto[] resaltos = null;

            // Creates an empty file on first run so the read below has something to open.
            if (!System.IO.File.Exists("Resaltar.bin"))
                System.IO.File.Create("Resaltar.bin").Close();

            if(System.IO.File.ReadAllText("Resaltar.bin") != "")
            {
                System.IO.FileStream fs = new System.IO.FileStream("Resaltar.bin", System.IO.FileMode.Open);
                try
                {
                    System.IO.BinaryReader br = new System.IO.BinaryReader(fs);
                    // Format: an Int32 count, then for each entry its code string, a bool for a
                    // named colour, and then either the colour name or its ARGB Int32.
                    int total = br.ReadInt32();
                    List<Resalto> list = new List<Resalto>();
                    for (int x = 0; x < total; x++)
                    {
                        Resalto r = new Resalto();
                        r.Codigo = br.ReadString();
                        if (br.ReadBoolean())
                            r.Color = System.Drawing.Color.FromName(br.ReadString());
                        else
                            r.Color = System.Drawing.Color.FromArgb(br.ReadInt32());
                        list.Add(r);
                    }
                    // Assigned only after the whole loop, so any read error leaves resaltos null.
                    resaltos = list.ToArray();
                }
                catch { }
                finally
                {
                    fs.Close();
                }
            }
            

            if (resaltos != null && resaltos.Length > 0)
                Array.Sort(resaltos);
            return resaltos;
        }

        public static void GuardarResaltos(Resalto[] Resaltos)
        {
            // FileMode.Create truncates the file, so the whole array is rewritten each time, using
            // the same layout CargarResaltos reads; errors are swallowed.
            System.IO.FileStream fs = new System.IO.FileStream("Resaltar.bin", System.IO.FileMode.Create);
            try
            {
                System.IO.BinaryWriter bw = new System.IO.BinaryWriter(fs);
                bw.Write(Resaltos.Length);
                foreach (Resalto r in Resaltos)
                {
                    bw.Write(r.Codigo ?? "");
                    bw.Write(r.Color.IsNamedColor);
                    if (r.Color.IsNamedColor)
                        bw.Write(r.Color.Name);
                    else
                        bw.Write(r.Color.ToArgb());
                }
                bw.Flush();
            }
            catch { }
            finally
            {
                fs.Close();
            }
        }

    }
}

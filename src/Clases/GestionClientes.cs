using System;
using System.Collections.Generic;
using System.Linq;

namespace FarmaNecesidades.Clases
{
    class GestionClientes
    {
        private Cliente[] _clientes;
        public Cliente[] Clientes { get { return _clientes; } }

        public GestionClientes()
        {
            _clientes = CargarClientes();
            if (_clientes == null)
                _clientes = new Cliente[0];
        }

        public int PosicionCliente(string Nombre)
        {
            int pos = -1;
            for (int c = 0; c < _clientes.Length; c++)
                if (_clientes[c].Nombre == Nombre)
                {
                    pos = c;
                    break;
                }
            return pos;
        }

        public bool AddCliente(Cliente cliente)
        {
            bool add = false;
            if (PosicionCliente(cliente.Nombre) == -1)
            {
                _clientes = _clientes.Append(cliente).ToArray();
                add = true;
            }
            return add;
        }

        public bool ModCliente(string Nombre, Cliente cliente)
        {
            bool mod = false;
            int posOld = PosicionCliente(Nombre);
            int posNew = PosicionCliente(cliente.Nombre);
            if (posOld > -1)
                if (posNew == -1 || posOld == posNew)
                {
                    _clientes[posOld] = cliente;
                    mod = true;
                }
            return mod;
        }

        public bool DelCliente(string Nombre)
        {
            bool del = false;
            int pos = PosicionCliente(Nombre);
            if (pos > -1)
            {
                _clientes = _clientes.Where((c, x) => x != pos).ToArray();
                del = true;
            }
            return del;
        }

        public static Cliente[] CargarClientes()
        {
            Cliente[] clientes = null;

            if (System.IO.File.Exists("Clientes.bin") && new System.IO.FileInfo("Clientes.bin").Length > 0)
            {
                System.IO.FileStream fs = new System.IO.FileStream("Clientes.bin", System.IO.FileMode.Open);
                try
                {
                    System.IO.BinaryReader br = new System.IO.BinaryReader(fs);
                    int total = br.ReadInt32();
                    List<Cliente> list = new List<Cliente>();
                    for (int x = 0; x < total; x++)
                    {
                        Cliente c = new Cliente();
                        c.Nombre = br.ReadString();
                        c.Url = br.ReadString();
                        c.Usuario = br.ReadString();
                        c.Pass = br.ReadString();
                        list.Add(c);
                    }
                    clientes = list.ToArray();
                }
                catch { }
                finally
                {
                    fs.Close();
                }
            }

            return clientes;
        }

        public static void GuardarClientes(Cliente[] Clientes)
        {
            System.IO.FileStream fs = new System.IO.FileStream("Clientes.bin", System.IO.FileMode.Create);
            try
            {
                System.IO.BinaryWriter bw = new System.IO.BinaryWriter(fs);
                bw.Write(Clientes.Length);
                foreach (Cliente c in Clientes)
                {
                    bw.Write(c.Nombre ?? "");
                    bw.Write(c.Url ?? "");
                    bw.Write(c.Usuario ?? "");
                    bw.Write(c.Pass ?? "");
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

INSERT INTO "Barrio" ("Nombre", "Direccion", "UsuariosPermitidos") VALUES ('Barrio Los Aromos', 'Avenida Los Aromos 100', 50);
-- Admin login: admin@portalvecino.example (Password column: System.Web.Helpers.Crypto.HashPassword format)
INSERT INTO "Usuario" ("ID_Barrio", "Rut", "Nombre", "Direccion", "Numero", "Telefono", "Celular", "Correo", "Password", "Admin", "Inactivo", "Notifica_Noticia_Seguridad", "Notifica_Noticia_Vecino")
VALUES (currval('"Barrio_ID_seq"'), '11111111-1', 'Administrador', 'Avenida Los Aromos', '100', '', '', 'admin@portalvecino.example', 'ACDUXSnoSe3OEjZjAULzsx72/lWVRFGlvHWqBoJlYhGb4RRo9JWqZIBjRDp4oSApbg==', 'S', 'N', 'N', 'N');

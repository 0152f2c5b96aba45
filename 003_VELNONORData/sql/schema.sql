CREATE SEQUENCE "Barrio_ID_seq";
CREATE SEQUENCE "Noticia_ID_seq";
CREATE SEQUENCE "Noticia_Comentario_ID_seq";
CREATE SEQUENCE "Noticia_Comentario_Voto_ID_seq";
CREATE SEQUENCE "Noticia_Voto_ID_seq";
CREATE SEQUENCE "Usuario_ID_seq";
CREATE SEQUENCE "Noticia_Visita_ID_seq";
CREATE SEQUENCE "Noticia_Archivo_ID_seq";
CREATE SEQUENCE "Elemento_ID_seq";
CREATE SEQUENCE "Elemento_Detalle_ID_seq";
CREATE SEQUENCE "Elemento_Detalle_Imagen_ID_seq";
CREATE SEQUENCE "Seccion_ID_seq";
CREATE SEQUENCE "Seccion_Categoria_ID_seq";
CREATE TABLE "Barrio" (
  "ID" numeric(18,0) NOT NULL DEFAULT nextval('"Barrio_ID_seq"') PRIMARY KEY,
  "Nombre" text,
  "Direccion" text,
  "UsuariosPermitidos" numeric(18,0)
);
ALTER SEQUENCE "Barrio_ID_seq" OWNED BY "Barrio"."ID";
CREATE TABLE "Noticia" (
  "ID" numeric(18,0) NOT NULL DEFAULT nextval('"Noticia_ID_seq"') PRIMARY KEY,
  "ID_Barrio" numeric(18,0) NOT NULL,
  "ID_Usuario" numeric(18,0) NOT NULL,
  "Titulo" text,
  "Cuerpo" text,
  "Fecha" timestamp,
  "Seguridad" text,
  "Eliminada" text
);
ALTER SEQUENCE "Noticia_ID_seq" OWNED BY "Noticia"."ID";
CREATE TABLE "Noticia_Comentario" (
  "ID" numeric(18,0) NOT NULL DEFAULT nextval('"Noticia_Comentario_ID_seq"') PRIMARY KEY,
  "ID_Barrio" numeric(18,0),
  "ID_Usuario" numeric(18,0),
  "ID_Noticia" numeric(18,0),
  "Detalle" text,
  "Fecha" timestamp
);
ALTER SEQUENCE "Noticia_Comentario_ID_seq" OWNED BY "Noticia_Comentario"."ID";
CREATE TABLE "Noticia_Comentario_Voto" (
  "ID" numeric(18,0) NOT NULL DEFAULT nextval('"Noticia_Comentario_Voto_ID_seq"') PRIMARY KEY,
  "ID_Usuario" numeric(18,0),
  "ID_Barrio" numeric(18,0),
  "ID_Noticia" numeric(18,0),
  "ID_Comentario" numeric(18,0),
  "Voto" numeric(18,0),
  "Fecha" timestamp
);
ALTER SEQUENCE "Noticia_Comentario_Voto_ID_seq" OWNED BY "Noticia_Comentario_Voto"."ID";
CREATE TABLE "Noticia_Voto" (
  "ID" numeric(18,0) NOT NULL DEFAULT nextval('"Noticia_Voto_ID_seq"') PRIMARY KEY,
  "ID_Barrio" numeric(18,0),
  "ID_Usuario" numeric(18,0),
  "ID_Noticia" numeric(18,0),
  "Voto" numeric(18,0),
  "Fecha" timestamp
);
ALTER SEQUENCE "Noticia_Voto_ID_seq" OWNED BY "Noticia_Voto"."ID";
CREATE TABLE "Usuario" (
  "ID" numeric(18,0) NOT NULL DEFAULT nextval('"Usuario_ID_seq"') PRIMARY KEY,
  "ID_Barrio" numeric(18,0) NOT NULL,
  "Rut" text,
  "Nombre" text,
  "Direccion" text,
  "Numero" text,
  "Telefono" text,
  "Celular" text,
  "Correo" text,
  "Password" text,
  "Admin" text,
  "Inactivo" text,
  "Notifica_Noticia_Seguridad" text,
  "Notifica_Noticia_Vecino" text
);
ALTER SEQUENCE "Usuario_ID_seq" OWNED BY "Usuario"."ID";
CREATE TABLE "Noticia_Visita" (
  "ID" numeric(18,0) NOT NULL DEFAULT nextval('"Noticia_Visita_ID_seq"') PRIMARY KEY,
  "ID_Barrio" numeric(18,0),
  "ID_Usuario" numeric(18,0),
  "ID_Noticia" numeric(18,0),
  "Fecha" timestamp
);
ALTER SEQUENCE "Noticia_Visita_ID_seq" OWNED BY "Noticia_Visita"."ID";
CREATE TABLE "Noticia_Archivo" (
  "ID" numeric(18,0) NOT NULL DEFAULT nextval('"Noticia_Archivo_ID_seq"') PRIMARY KEY,
  "ID_Noticia" numeric(18,0),
  "Nombre" text,
  "Adjunto" bytea
);
ALTER SEQUENCE "Noticia_Archivo_ID_seq" OWNED BY "Noticia_Archivo"."ID";
CREATE TABLE "Elemento" (
  "ID" numeric(18,0) NOT NULL DEFAULT nextval('"Elemento_ID_seq"') PRIMARY KEY,
  "ID_SeccionCategoria" numeric(18,0) NOT NULL,
  "ID_Usuario" numeric(18,0) NOT NULL,
  "Nombre" text,
  "Telefono" text,
  "Comuna" text,
  "Imagen" bytea,
  "Fecha" timestamp,
  "Eliminada" text,
  "NombreImagen" text
);
ALTER SEQUENCE "Elemento_ID_seq" OWNED BY "Elemento"."ID";
CREATE TABLE "Elemento_Detalle" (
  "ID" numeric(18,0) NOT NULL DEFAULT nextval('"Elemento_Detalle_ID_seq"') PRIMARY KEY,
  "ID_Elemento" numeric(18,0) NOT NULL,
  "ID_Usuario" numeric(18,0) NOT NULL,
  "Titulo" text,
  "Detalle" text,
  "Fecha" timestamp,
  "Evaluacion" numeric(18,0),
  "Eliminada" text
);
ALTER SEQUENCE "Elemento_Detalle_ID_seq" OWNED BY "Elemento_Detalle"."ID";
CREATE TABLE "Elemento_Detalle_Imagen" (
  "ID" numeric(18,0) NOT NULL DEFAULT nextval('"Elemento_Detalle_Imagen_ID_seq"') PRIMARY KEY,
  "ID_ElementoDetalle" numeric(18,0) NOT NULL,
  "Nombre" text,
  "Imagen" bytea
);
ALTER SEQUENCE "Elemento_Detalle_Imagen_ID_seq" OWNED BY "Elemento_Detalle_Imagen"."ID";
CREATE TABLE "Seccion" (
  "ID" numeric(18,0) NOT NULL DEFAULT nextval('"Seccion_ID_seq"') PRIMARY KEY,
  "ID_Barrio" numeric(18,0) NOT NULL,
  "ID_Usuario" numeric(18,0) NOT NULL,
  "Nombre" text,
  "Fecha" timestamp,
  "Eliminada" text
);
ALTER SEQUENCE "Seccion_ID_seq" OWNED BY "Seccion"."ID";
CREATE TABLE "Seccion_Categoria" (
  "ID" numeric(18,0) NOT NULL DEFAULT nextval('"Seccion_Categoria_ID_seq"') PRIMARY KEY,
  "ID_Seccion" numeric(18,0) NOT NULL,
  "ID_Usuario" numeric(18,0) NOT NULL,
  "Nombre" text,
  "Fecha" timestamp,
  "Eliminada" text
);
ALTER SEQUENCE "Seccion_Categoria_ID_seq" OWNED BY "Seccion_Categoria"."ID";
ALTER TABLE "Elemento_Detalle" ADD CONSTRAINT "FK_Elemento_Detalle_Elemento" FOREIGN KEY ("ID_Elemento") REFERENCES "Elemento" ("ID");
ALTER TABLE "Elemento_Detalle_Imagen" ADD CONSTRAINT "FK_Elemento_Detalle_Imagen_Elemento_Detalle" FOREIGN KEY ("ID_ElementoDetalle") REFERENCES "Elemento_Detalle" ("ID");
ALTER TABLE "Elemento_Detalle" ADD CONSTRAINT "FK_Elemento_Detalle_Usuario" FOREIGN KEY ("ID_Usuario") REFERENCES "Usuario" ("ID");
ALTER TABLE "Elemento" ADD CONSTRAINT "FK_Elemento_Seccion_Categoria" FOREIGN KEY ("ID_SeccionCategoria") REFERENCES "Seccion_Categoria" ("ID");
ALTER TABLE "Elemento" ADD CONSTRAINT "FK_Elemento_Usuario" FOREIGN KEY ("ID_Usuario") REFERENCES "Usuario" ("ID");
ALTER TABLE "Noticia_Archivo" ADD CONSTRAINT "FK_Noticia_Archivo_Noticia" FOREIGN KEY ("ID_Noticia") REFERENCES "Noticia" ("ID");
ALTER TABLE "Noticia" ADD CONSTRAINT "FK_Noticia_Barrio" FOREIGN KEY ("ID_Barrio") REFERENCES "Barrio" ("ID");
ALTER TABLE "Noticia_Comentario" ADD CONSTRAINT "FK_Noticia_Comentario_Barrio" FOREIGN KEY ("ID_Barrio") REFERENCES "Barrio" ("ID");
ALTER TABLE "Noticia_Comentario" ADD CONSTRAINT "FK_Noticia_Comentario_Noticia" FOREIGN KEY ("ID_Noticia") REFERENCES "Noticia" ("ID");
ALTER TABLE "Noticia_Comentario" ADD CONSTRAINT "FK_Noticia_Comentario_Usuario" FOREIGN KEY ("ID_Usuario") REFERENCES "Usuario" ("ID");
ALTER TABLE "Noticia_Comentario_Voto" ADD CONSTRAINT "FK_Noticia_Comentario_Voto_Barrio" FOREIGN KEY ("ID_Barrio") REFERENCES "Barrio" ("ID");
ALTER TABLE "Noticia_Comentario_Voto" ADD CONSTRAINT "FK_Noticia_Comentario_Voto_Noticia" FOREIGN KEY ("ID_Noticia") REFERENCES "Noticia" ("ID");
ALTER TABLE "Noticia_Comentario_Voto" ADD CONSTRAINT "FK_Noticia_Comentario_Voto_Noticia_Comentario" FOREIGN KEY ("ID_Comentario") REFERENCES "Noticia_Comentario" ("ID");
ALTER TABLE "Noticia_Comentario_Voto" ADD CONSTRAINT "FK_Noticia_Comentario_Voto_Usuario" FOREIGN KEY ("ID_Usuario") REFERENCES "Usuario" ("ID");
ALTER TABLE "Noticia" ADD CONSTRAINT "FK_Noticia_Usuario" FOREIGN KEY ("ID_Usuario") REFERENCES "Usuario" ("ID");
ALTER TABLE "Noticia_Visita" ADD CONSTRAINT "FK_Noticia_Visita_Barrio" FOREIGN KEY ("ID_Barrio") REFERENCES "Barrio" ("ID");
ALTER TABLE "Noticia_Visita" ADD CONSTRAINT "FK_Noticia_Visita_Noticia" FOREIGN KEY ("ID_Noticia") REFERENCES "Noticia" ("ID");
ALTER TABLE "Noticia_Visita" ADD CONSTRAINT "FK_Noticia_Visita_Usuario" FOREIGN KEY ("ID_Usuario") REFERENCES "Usuario" ("ID");
ALTER TABLE "Noticia_Voto" ADD CONSTRAINT "FK_Noticia_Voto_Barrio" FOREIGN KEY ("ID_Barrio") REFERENCES "Barrio" ("ID");
ALTER TABLE "Noticia_Voto" ADD CONSTRAINT "FK_Noticia_Voto_Noticia" FOREIGN KEY ("ID_Noticia") REFERENCES "Noticia" ("ID");
ALTER TABLE "Noticia_Voto" ADD CONSTRAINT "FK_Noticia_Voto_Usuario" FOREIGN KEY ("ID_Usuario") REFERENCES "Usuario" ("ID");
ALTER TABLE "Seccion" ADD CONSTRAINT "FK_Seccion_Barrio" FOREIGN KEY ("ID_Barrio") REFERENCES "Barrio" ("ID");
ALTER TABLE "Seccion_Categoria" ADD CONSTRAINT "FK_Seccion_Categoria_Seccion" FOREIGN KEY ("ID_Seccion") REFERENCES "Seccion" ("ID");
ALTER TABLE "Seccion_Categoria" ADD CONSTRAINT "FK_Seccion_Categoria_Usuario" FOREIGN KEY ("ID_Usuario") REFERENCES "Usuario" ("ID");
ALTER TABLE "Seccion" ADD CONSTRAINT "FK_Seccion_Usuario" FOREIGN KEY ("ID_Usuario") REFERENCES "Usuario" ("ID");
ALTER TABLE "Usuario" ADD CONSTRAINT "FK_Usuario_Barrio" FOREIGN KEY ("ID_Barrio") REFERENCES "Barrio" ("ID");
CREATE INDEX "IX_FK_Elemento_Detalle_Elemento" ON "Elemento_Detalle" ("ID_Elemento");
CREATE INDEX "IX_FK_Elemento_Detalle_Imagen_Elemento_Detalle" ON "Elemento_Detalle_Imagen" ("ID_ElementoDetalle");
CREATE INDEX "IX_FK_Elemento_Detalle_Usuario" ON "Elemento_Detalle" ("ID_Usuario");
CREATE INDEX "IX_FK_Elemento_Seccion_Categoria" ON "Elemento" ("ID_SeccionCategoria");
CREATE INDEX "IX_FK_Elemento_Usuario" ON "Elemento" ("ID_Usuario");
CREATE INDEX "IX_FK_Noticia_Archivo_Noticia" ON "Noticia_Archivo" ("ID_Noticia");
CREATE INDEX "IX_FK_Noticia_Barrio" ON "Noticia" ("ID_Barrio");
CREATE INDEX "IX_FK_Noticia_Comentario_Barrio" ON "Noticia_Comentario" ("ID_Barrio");
CREATE INDEX "IX_FK_Noticia_Comentario_Noticia" ON "Noticia_Comentario" ("ID_Noticia");
CREATE INDEX "IX_FK_Noticia_Comentario_Usuario" ON "Noticia_Comentario" ("ID_Usuario");
CREATE INDEX "IX_FK_Noticia_Comentario_Voto_Barrio" ON "Noticia_Comentario_Voto" ("ID_Barrio");
CREATE INDEX "IX_FK_Noticia_Comentario_Voto_Noticia" ON "Noticia_Comentario_Voto" ("ID_Noticia");
CREATE INDEX "IX_FK_Noticia_Comentario_Voto_Noticia_Comentario" ON "Noticia_Comentario_Voto" ("ID_Comentario");
CREATE INDEX "IX_FK_Noticia_Comentario_Voto_Usuario" ON "Noticia_Comentario_Voto" ("ID_Usuario");
CREATE INDEX "IX_FK_Noticia_Usuario" ON "Noticia" ("ID_Usuario");
CREATE INDEX "IX_FK_Noticia_Visita_Barrio" ON "Noticia_Visita" ("ID_Barrio");
CREATE INDEX "IX_FK_Noticia_Visita_Noticia" ON "Noticia_Visita" ("ID_Noticia");
CREATE INDEX "IX_FK_Noticia_Visita_Usuario" ON "Noticia_Visita" ("ID_Usuario");
CREATE INDEX "IX_FK_Noticia_Voto_Barrio" ON "Noticia_Voto" ("ID_Barrio");
CREATE INDEX "IX_FK_Noticia_Voto_Noticia" ON "Noticia_Voto" ("ID_Noticia");
CREATE INDEX "IX_FK_Noticia_Voto_Usuario" ON "Noticia_Voto" ("ID_Usuario");
CREATE INDEX "IX_FK_Seccion_Barrio" ON "Seccion" ("ID_Barrio");
CREATE INDEX "IX_FK_Seccion_Categoria_Seccion" ON "Seccion_Categoria" ("ID_Seccion");
CREATE INDEX "IX_FK_Seccion_Categoria_Usuario" ON "Seccion_Categoria" ("ID_Usuario");
CREATE INDEX "IX_FK_Seccion_Usuario" ON "Seccion" ("ID_Usuario");
CREATE INDEX "IX_FK_Usuario_Barrio" ON "Usuario" ("ID_Barrio");

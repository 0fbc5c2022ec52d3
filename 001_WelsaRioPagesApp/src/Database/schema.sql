-- The functions that a dashboard LED can show: the plugin's entry name and the JJ name it sends.
SET client_encoding = 'UTF8';

CREATE SCHEMA IF NOT EXISTS dbo;

CREATE TABLE IF NOT EXISTS dbo.simhub_properties
(
    name    varchar(100) NOT NULL UNIQUE,
    jj_prop varchar(100) NOT NULL
);

INSERT INTO dbo.simhub_properties (name, jj_prop) VALUES
    ('Corrida - Carro à esquerda', 'SpotterLeft'),
    ('Corrida - Carro à direita', 'SpotterRight'),
    ('Bandeira - Azul', 'Flag_Blue'),
    ('Bandeira - Amarelo', 'Flag_Yellow'),
    ('Bandeira - Verde', 'Flag_Green'),
    ('Bandeira - Preta', 'Flag_Black'),
    ('Carro - Indicador Esquerdo', 'TurnLeft'),
    ('Carro - Indicador Direito', 'TurnRight'),
    ('Carro - Pit Limiter', 'PSL'),
    ('Carro - RPM (10%)', 'RPM_10'),
    ('Carro - RPM (20%)', 'RPM_20'),
    ('Carro - RPM (30%)', 'RPM_30'),
    ('Carro - RPM (40%)', 'RPM_40'),
    ('Carro - RPM (50%)', 'RPM_50'),
    ('Carro - RPM (60%)', 'RPM_60'),
    ('Carro - RPM (70%)', 'RPM_70'),
    ('Carro - RPM (80%)', 'RPM_80'),
    ('Carro - RPM (90%)', 'RPM_90'),
    ('Carro - RPM (100%)', 'RPM_100')
ON CONFLICT (name) DO NOTHING;
